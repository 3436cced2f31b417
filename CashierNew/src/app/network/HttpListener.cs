/*
 * Holds the callbacks for one HTTP request: a success callback, plus optional fail, exception and
 * retry callbacks and an isExceptionTry flag, all stored as the constructor receives them. Fail
 * and Success both receive the HttpResult, OnException receives the Exception, and TryCallBack
 * takes nothing.
 */
using CashierNew.application.data.result;
using System;

namespace CashierNew.application.app.network
{
    class HttpListener
    {
        public Success success;
        public Fail fail;
        public OnException exception;
        public TryCallBack tryCallBack;

        public bool isExceptionTry;
        public HttpListener(Success success,  Fail fail = null,  TryCallBack tryCallBack = null, bool isExceptionTry = false, OnException e = null)
        {
            this.success = success;
            this.fail = fail;
            this.tryCallBack = tryCallBack;
            this.isExceptionTry = isExceptionTry;
            this.exception = e;
        }

        public delegate void Fail(HttpResult result);

        public delegate void OnException(Exception e);

        public delegate void Success(HttpResult result);

        public delegate void TryCallBack();
    }
}
