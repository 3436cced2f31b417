/*
 * Wraps a single int action that must be given at construction, since no parameterless constructor
 * is declared.
 */
using System;

namespace CashierNew.application.model.net
{
    class HeaderData
    {
        private int action;

        public HeaderData(int action)
        {
            this.action = action;
        }
        public int Action
        {
            get { return this.action; }
            set { this.action = value; }
        } 
    }
}
