/*
 * Each frame, sets the Selectable's interactable flag from the ISelectableValidator components on
 * the same object, requiring any or all of them to pass.
 */
using solnerex.core.ui;
using UnityEngine;
using UnityEngine.UI;

namespace solnerex.core.ui {
    [RequireComponent(typeof(Selectable))]
    public class SelectableValidator : MonoBehaviour {
        ISelectableValidator[] validators;
        Selectable              selectable;

        [SerializeField]
        ActiveType type = ActiveType.All;
        
        enum ActiveType
        {
            Any,
            All
        }
        
        /// <summary>
        /// Validators are collected once here, so ones added later are not consulted.
        /// </summary>
        void Start() {
            validators = GetComponents<ISelectableValidator>();
            selectable = GetComponent<Selectable>();
        }

        /// <summary>
        /// With no validators, Any leaves the control off and All turns it on. The flag is only
        /// written when it differs.
        /// </summary>
        void Update() {
            bool isActive = false;

            if (type == ActiveType.Any) {
                foreach (var validator in validators) {
                    if (validator.Validate()) {
                        isActive = true;
                        break;
                    }
                }
            }
            else if ( type == ActiveType.All ) {
                isActive = true;
                foreach (var validator in validators) {
                    if (!validator.Validate()) {
                        isActive = false;
                        break;
                    }
                }
            }

            if (selectable.interactable != isActive) { selectable.interactable = isActive; }
        }
    }
}
