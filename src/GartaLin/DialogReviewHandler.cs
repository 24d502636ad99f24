/*
 * Two-button dialog outside the DialogHandler hierarchy whose buttons both simply hide it. While
 * shown it blocks gestures and forces the top UI camera on, and when hidden it restores the
 * camera's earlier state. It is not counted in the shared dialog total, so on disable gestures
 * come back unless a counted dialog is still open.
 */
using UnityEngine;

namespace GartaLin
{
    public class DialogReviewHandler : MonoBehaviour
    {
        private GameObject yesButtonObj;
        /// <summary>
        /// Saved on each enable and written back on disable.
        /// </summary>
        private bool topCameraWasEnabled;

        private void Awake()
        {
            Transform buttonObj = transform.FindChild("Button - No");
            if (buttonObj != null)
            {
                EventDelegate e1 = new EventDelegate(this, "NoButtonClick");
                EventDelegate.Add(buttonObj.GetComponent<UIButton>().onClick, e1);
            }

            yesButtonObj = transform.FindChild("Button - Yes").gameObject;
            EventDelegate e2 = new EventDelegate(this, "YesButtonClick");
            EventDelegate.Add(yesButtonObj.GetComponent<UIButton>().onClick, e2);
        }

        private void OnEnable()
        {
            IT_GestureEx.DisableUserInteraction = true;
            // Turns on the top UI camera, which the dialog needs in order to be drawn, until it closes.
            topCameraWasEnabled = GlobalObjectUtilities.UITopCamera.enabled;
            GlobalObjectUtilities.UITopCamera.enabled = true;
        }

        private void OnDisable()
        {
            IT_GestureEx.DisableUserInteraction = DialogHandler.IsDialogPopedUp();
            GlobalObjectUtilities.UITopCamera.enabled = topCameraWasEnabled;
        }

        private void Start()
        {
        }

        private void Update()
        {
        }

        public void YesButtonClick()
        {
            gameObject.SetActive(false);
        }

        public void NoButtonClick()
        {
            gameObject.SetActive(false);
        }
    } // end of class DialogReviewHandler
}
