/*
 * Generic two-button dialog. Awake binds the optional "Button - No" child to NoButtonClick, which
 * only hides the dialog, and the required "Button - Yes" child to YesButtonClick, which quits the
 * application. Enable and disable go through DialogHandler, so this dialog is counted in the
 * shared total that blocks gestures.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GartaLin
{
    public class DialogHandlerEx : DialogHandler
    {
        private GameObject noButtonObj;
        private GameObject yesButtonObj;

        /// <summary>
        /// Does not look up the labels; the base SetText finds them on its first call.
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
            Debug.Log("DialogHandlerEx.NoButtonClick()");

            // Deactivation runs OnDisable, lowering the shared count.
            gameObject.SetActive(false);
        }

        public void YesButtonClick()
        {
            Debug.Log("DialogHandlerEx.YesButtonClick() - Application.Quit()");

            Application.Quit();
        }
    } // end of class DialogHandlerEx
}
