/*
 * Drives an in-app purchase screen in which five matching pairs of objects act as a single choice:
 * inapp1 to inapp5 each show their own pair and hide the other four, so exactly one pair is
 * visible after any of them runs. panelinapp opens the panel, and close loads scene 2. funinapp1
 * to funinapp5 forward a deal number to the shared ads manager singleton. These methods are public
 * and take no data of their own, so they are meant to be wired to UI events in the scene. The
 * selection and the purchase are not linked in this code.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

public class Inappscripts : MonoBehaviour
{
    /// <summary>
    /// Panel shown by panelinapp; nothing in this class hides it again.
    /// </summary>
    public GameObject inapppanel;
    /// <summary>
    /// Five objects toggled as one group; the one with the same number as the called inappN method
    /// is the only one left active.
    /// </summary>
    public GameObject inappbut1; public GameObject inappbut2; public GameObject inappbut3; public GameObject inappbut4; public GameObject inappbut5;
    /// <summary>
    /// Second group of five, kept in step with the inappbut group so that both show the same
    /// selected number.
    /// </summary>
    public GameObject inappbutton1; public GameObject inappbutton2; public GameObject inappbutton3; public GameObject inappbutton4; public GameObject inappbutton5;

    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Every field must be assigned in the Inspector, because a single unassigned reference stops
    /// the method partway and leaves both groups in a mixed state.
    /// </summary>
    public void inapp1()
    {
        inappbutton1.SetActive(true);
        inappbutton2.SetActive(false);
        inappbutton3.SetActive(false);
        inappbutton4.SetActive(false);
        inappbutton5.SetActive(false);



        inappbut1.SetActive(true);
        inappbut2.SetActive(false);
        inappbut3.SetActive(false);
        inappbut4.SetActive(false);
        inappbut5.SetActive(false);
    }
    public void inapp2()
    {
        inappbutton1.SetActive(false);
        inappbutton2.SetActive(true);
        inappbutton3.SetActive(false);
        inappbutton4.SetActive(false);
        inappbutton5.SetActive(false);



        inappbut1.SetActive(false);
        inappbut2.SetActive(true);
        inappbut3.SetActive(false);
        inappbut4.SetActive(false);
        inappbut5.SetActive(false);
    }
    public void inapp3()
    {
        inappbutton1.SetActive(false);
        inappbutton2.SetActive(false);
        inappbutton3.SetActive(true);
        inappbutton4.SetActive(false);
        inappbutton5.SetActive(false);


        inappbut1.SetActive(false);
        inappbut2.SetActive(false);
        inappbut3.SetActive(true);
        inappbut4.SetActive(false);
        inappbut5.SetActive(false);
    }
    public void inapp4()
    {
        inappbutton1.SetActive(false);
        inappbutton2.SetActive(false);
        inappbutton3.SetActive(false);
        inappbutton4.SetActive(true);
        inappbutton5.SetActive(false);


        inappbut1.SetActive(false);
        inappbut2.SetActive(false);
        inappbut3.SetActive(false);
        inappbut4.SetActive(true);
        inappbut5.SetActive(false);
    }
    public void inapp5()
    {
        inappbutton1.SetActive(false);
        inappbutton2.SetActive(false);
        inappbutton3.SetActive(false);
        inappbutton4.SetActive(false);
        inappbutton5.SetActive(true);


        inappbut1.SetActive(false);
        inappbut2.SetActive(false);
        inappbut3.SetActive(false);
        inappbut4.SetActive(false);
        inappbut5.SetActive(true);
    }


    public void panelinapp()
    {
        inapppanel.SetActive(true);
    }
    public void close()
    {
        // Loads by build index, so the scene at index 2 in the build settings must be the one to
        // return to.
        Application.LoadLevel(2);
    }
    /// <summary>
    /// Deal numbers do not follow the method numbers: funinapp1 passes 1, funinapp2 passes 0, and
    /// funinapp3 to funinapp5 pass 2 to 4.
    /// </summary>
    public void funinapp1()
    {
        _ads_manager.Instance.inAppDeals(1);
    }
    public void funinapp2()
    {
        _ads_manager.Instance.inAppDeals(0);
    }
    public void funinapp3()
    {
        _ads_manager.Instance.inAppDeals(2);
    }
    public void funinapp4()
    {
        _ads_manager.Instance.inAppDeals(3);
    }
    public void funinapp5()
    {
        _ads_manager.Instance.inAppDeals(4);
    }
}
