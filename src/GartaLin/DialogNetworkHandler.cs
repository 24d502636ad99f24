/*
 * Two-button dialog that takes over its parent. On enable it deactivates every sibling, disables
 * the Splash component in the Prerequisite scene, and is then counted through DialogHandler. No
 * only hides the dialog; Yes quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GartaLin
{
    public class DialogNetworkHandler : DialogHandler
    {
        private GameObject noButtonObj;
        private GameObject yesButtonObj;

        /// <summary>
        /// The labels are left for SetText to find on its first call.
        /// </summary>
        protected override void Awake()
        {
            Transform buttonObj = transform.FindChild("Button - No");
            if (buttonObj != null)
            {
                noButtonObj = transform.FindChild("Button - No").gameObject;

                EventDelegate e1 = new EventDelegate(this, "NoButtonClick");
                EventDelegate.Add(noButtonObj.GetComponent<UIButton>().onClick, e1);
            }

            yesButtonObj = transform.FindChild("Button - Yes").gameObject;

            EventDelegate e2 = new EventDelegate(this, "YesButtonClick");
            EventDelegate.Add(yesButtonObj.GetComponent<UIButton>().onClick, e2);
        }

        protected override void OnEnable()
        {
            // Unlike DialogErrorHandler, no sibling is spared. Each sibling runs its OnDisable, so
            // counted dialogs leave the shared count before base.OnEnable adds this one.
            for (int i = 0; i < transform.parent.childCount; ++i)
            {
                Transform t = transform.parent.GetChild(i);
                if (t != transform)
                {
                    t.gameObject.SetActive(false);
                }
            }

            if (SceneManager.GetActiveScene().name == "Prerequisite")
            {
                // The object must exist at this path in that scene. Disabling the component stops
                // its per-frame callbacks.
                GameObject.Find("Prerequisite/Splash").GetComponent<Splash>().enabled = false;
            }

            base.OnEnable();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        // Use this for initialization
        protected override void Start()
        {
        }

        // Update is called once per frame
        protected override void Update()
        {
        }

        public void NoButtonClick()
        {
            Debug.Log("DialogHandler.NoButtonClick()");

            // Deactivation runs OnDisable, lowering the shared count.
            gameObject.SetActive(false);
        }

        public void YesButtonClick()
        {
            Debug.Log("DialogHandler.YesButtonClick() - Application.Quit()");

            Application.Quit();
        }
    } // end of class DialogNetworkHandler
}
