/*
 * Carries a list of CashDesk entries together with one current CashDesk; both fields are null
 * until set through the properties.
 */
using CashierNew.application.model.data;
using System.Collections.Generic;

namespace CashierNew.application.model.result
{
    class CashDeskResult
    {
        private List<CashDesk> codeList;
        private CashDesk currentCodeInfo;

        public List<CashDesk> CodeList { get => codeList; set => codeList = value; }
        public CashDesk CurrentCodeInfo { get => currentCodeInfo; set => currentCodeInfo = value; }
    }
}
