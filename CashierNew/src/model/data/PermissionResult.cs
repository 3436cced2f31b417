/*
 * Wraps a list of PermissionData entries; the list is null until assigned, so check it before
 * enumerating.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    class PermissionResult
    {
        private List<PermissionData> permissionList;

        public List<PermissionData> PermissionList
        {
            get { return permissionList; }
            set { permissionList = value; }
        }
    }
}
