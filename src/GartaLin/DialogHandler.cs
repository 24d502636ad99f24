/*
 * Base for popup dialogs. A static counter, shared by every subclass instance, tracks how many
 * dialogs are enabled, and each enable or disable sets IT_GestureEx.DisableUserInteraction from
 * it, so gestures stay blocked while any dialog shows. SetText fills the "TitleLabel" and "Label"
 * children, which are found either in Awake or on the first SetText call.
 */
using UnityEngine;

namespace GartaLin
{
    public class DialogHandler : MonoBehaviour
    {
        /// <summary>
        /// Static, so one count spans all subclasses. Two open dialogs give 2, and closing both
        /// brings it to 0, at which point IsDialogPopedUp turns false.
        /// </summary>
        protected static int dlgShowingCount = 0;

        private UILabel titleLabel;
        private UILabel textLabel;

        protected virtual void Awake()
        {
            // Skipped if SetText already found the label while the object was inactive and Awake
            // had not yet run.
            if (titleLabel == null)
            {
                titleLabel = transform.FindChild("TitleLabel").GetComponent<UILabel>();
            }

            if (textLabel == null)
            {
                textLabel = transform.FindChild("Label").GetComponent<UILabel>();
            }

            if (titleLabel == null)
            {
                Debug.LogError("Title UILabel is null");
            }

            if (textLabel == null)
            {
                Debug.LogError("Text UILabel is null");
            }
        }

        protected virtual void OnEnable()
        {
            ++dlgShowingCount;
            IT_GestureEx.DisableUserInteraction = true;
        }

        protected virtual void OnDisable()
        {
            --dlgShowingCount;
            // Stays set while another dialog still shows.
            IT_GestureEx.DisableUserInteraction = IsDialogPopedUp();
        }

        protected virtual void Start()
        {
        }

        protected virtual void Update()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        /// <summary>
        /// Works before Awake, for example on an inactive dialog. Both children must exist for the
        /// assignments below to succeed.
        /// </summary>
        public void SetText(string title, string text)
        {
            if (titleLabel == null)
            {
                titleLabel = transform.FindChild("TitleLabel").GetComponent<UILabel>();
            }

            if (textLabel == null)
            {
                textLabel = transform.FindChild("Label").GetComponent<UILabel>();
            }

            if (titleLabel == null)
            {
                Debug.LogError("Title UILabel is null");
            }

            if (textLabel == null)
            {
                Debug.LogError("Text UILabel is null");
            }

            titleLabel.text = title;
            textLabel.text = text;
        }

        public static bool IsDialogPopedUp()
        {
            if (dlgShowingCount > 0)
            {
                return true;
            }

            return false;
        }
    } // end of class DialogHandler
}
