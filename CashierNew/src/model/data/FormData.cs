/*
 * Holds one form field's description and its current input as plain get/set properties: a
 * must-fill flag, a name, a numeric type, a maximum length, option values with a default
 * selection, and the entered value. Nothing here validates, so MaxLength, IsMust and SelectDefault
 * must be enforced by the code that reads them.
 */
using System;
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    public class FormData
    {
        private bool isMust;

        public bool IsMust
        {
            get { return isMust; }
            set { isMust = value; }
        }
        private string formName;

        public string FormName
        {
            get { return formName; }
            set { formName = value; }
        }
        private int formType;

        public int FormType
        {
            get { return formType; }
            set { formType = value; }
        }
        private int maxLength;

        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; }
        }
        private List<string> formValue;

        public List<string> FormValue
        {
            get { return formValue; }
            set { formValue = value; }
        }
        private string selectDefault;

        public string SelectDefault
        {
            get { return selectDefault; }
            set { selectDefault = value; }
        }
        private Object value;

        public Object Value
        {
            get { return value; }
            // The setter needs this.value because its implicit parameter is also named value;
            // without it the parameter would be assigned to itself, while the getter has no
            // parameter, so its bare value reads the field.
            set { this.value = value; }
        }
    }
}
