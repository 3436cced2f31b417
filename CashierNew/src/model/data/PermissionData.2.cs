/*
 * Holds one permission entry as four strings (title, key, type and tips), with properties that
 * only store and return them; it is the element type of PermissionResult.PermissionList.
 */
using System;

namespace CashierNew.application.model.data
{
    class PermissionData
    {
        private string title;
        private string key;
        private string type;
        private string tips;

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public string Tips
        {
            get { return tips; }
            set { tips = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }
    }
}
