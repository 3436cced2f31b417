/*
 * Holds the outcome of a token refresh: an access token and a refresh token, each with an int
 * expires-in value whose unit this class does not set. The properties only store and return these
 * values; nothing here tracks time or checks expiry.
 */
namespace CashierNew.application.model.data
{
    class RefreshTokenResult
    {
        private string accessToken;
        private int accessTokenExpiresIn;
        private string refreshToken;
        private int refreshTokenExpiresIn;

        public string AccessToken
        {
            get { return accessToken; }
            set { accessToken = value; }
        }

        public int AccessTokenExpiresIn
        {
            get { return accessTokenExpiresIn; }
            set { accessTokenExpiresIn = value; }
        }

        public string RefreshToken
        {
            get { return refreshToken; }
            set { refreshToken = value; }
        }

        public int RefreshTokenExpiresIn
        {
            get { return refreshTokenExpiresIn; }
            set { refreshTokenExpiresIn = value; }
        }

    }
}
