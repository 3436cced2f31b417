/*
 * Holds a verification image encoded as a Base64 string, together with a token string. Both are
 * plain pass-through properties that stay null until set.
 */
using System;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// 校验码生成验证码
    /// </summary>
    public class CheckRandomCodeData
    {
        private String base64Image;
        private String token;

        public string Base64Image
        {
            get
            {
                return base64Image;
            }

            set
            {
                base64Image = value;
            }
        }

        public string Token
        {
            get
            {
                return token;
            }

            set
            {
                token = value;
            }
        }
    }
}
