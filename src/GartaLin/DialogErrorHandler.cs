/*
 * Error dialog that takes over its parent. Awake binds the child buttons to NoButtonClick and
 * YesButtonClick. OnEnable hides every sibling except one named DialogNetworkWarning, and only
 * then does DialogHandler count this dialog. No only hides the dialog; Yes quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GartaLin
{
    public class DialogErrorHandler : DialogHandler
    {
        /// <summary>
        /// Write-only. It fills the same "Label" child that DialogHandler.SetText writes, so
        /// whichever runs last wins.
        /// </summary>
        public string Text
        {
            set { gameObject.transform.FindChild("Label").GetComponent<UILabel>().text = value; }
        }

        private GameObject noButtonObj;
        private GameObject yesButtonObj;

        protected override void Awake()
        {
            base.Awake();

            Transform buttonObj = transform.FindChild("Button - No");
            // The No button is optional, while a "Button - Yes" child must exist.
            if (buttonObj != null)
            {
                noButtonObj = transform.FindChild("Button - No").gameObject;

                // The handler is bound by method name, so NoButtonClick must stay public and keep
                // this exact name.
                EventDelegate e1 = new EventDelegate(this, "NoButtonClick");
                EventDelegate.Add(noButtonObj.GetComponent<UIButton>().onClick, e1);
            }

            yesButtonObj = transform.FindChild("Button - Yes").gameObject;

            EventDelegate e2 = new EventDelegate(this, "YesButtonClick");
            EventDelegate.Add(yesButtonObj.GetComponent<UIButton>().onClick, e2);
        }

        protected override void OnEnable()
        {
            // Deactivating a sibling runs its OnDisable, so counted sibling dialogs leave the
            // shared count before base.OnEnable adds this one.
            for (int i = 0; i < transform.parent.childCount; ++i)
            {
                Transform t = transform.parent.GetChild(i);
                if (t != transform)
                {
                    if (t.name != "DialogNetworkWarning")
                    {
                        t.gameObject.SetActive(false);
                        Debug.LogWarning("Dialog SetActive(false) forcelly, t.name:" + t.name);
                    }
                }
            }

            if (SceneManager.GetActiveScene().name == "Prerequisite")
            {
                // Disabling the Splash component stops its per-frame callbacks. The object must
                // exist at this path in that scene.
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
            base.Start();
        }

        // Update is called once per frame
        protected override void Update()
        {
            base.Update();
        }

        public void NoButtonClick()
        {
            Debug.Log("DialogHandler.NoButtonClick()");

            // Deactivation runs OnDisable, which lowers the shared count.
            gameObject.SetActive(false);
        }

        public void YesButtonClick()
        {
            Debug.Log("DialogHandler.YesButtonClick() - Application.Quit()");

            Application.Quit();
        }
    } // end of class DialogErrorHandler
}
