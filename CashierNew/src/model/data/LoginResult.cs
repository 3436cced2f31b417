
/*
 * Holds the values a login returns as plain mutable properties, each backed by its own private
 * field with a getter and setter that do no checking or conversion. Nothing is computed or shared
 * between members, so no call order is needed and any property can be read or written on its own.
 */
namespace CashierNew.application.model.data
{
    /// <summary>
    /// Everything returned at login: the access and refresh token pair with their expiry values,
    /// and the user, shop and merchant details.
    /// </summary>
    class LoginResult
    {
        /// <summary>
        /// Stays null until assigned, so reading AccessToken before the login data is filled in
        /// gives null rather than an error.
        /// </summary>
        private string accessToken;

        public string AccessToken
        {
            get { return accessToken; }
            set { accessToken = value; }
        }
        /// <summary>
        /// The int expiry fields default to 0 when never set, so this class alone cannot tell a 0
        /// expiry from a missing one.
        /// </summary>
        private int accessTokenExpiresIn;

        public int AccessTokenExpiresIn
        {
            get { return accessTokenExpiresIn; }
            set { accessTokenExpiresIn = value; }
        }
        private string refreshToken;

        public string RefreshToken
        {
            get { return refreshToken; }
            set { refreshToken = value; }
        }
        private int refreshTokenExpiresIn;

        public int RefreshTokenExpiresIn
        {
            get { return refreshTokenExpiresIn; }
            set { refreshTokenExpiresIn = value; }
        }
        /// <summary>
        /// Each detail object from here on is stored and returned as given, and none is created
        /// here. Each stays null until a caller assigns it.
        /// </summary>
        private UserInfo userInfo;

        public UserInfo UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }
        private ShopInfo shopInfo;

        public ShopInfo ShopInfo
        {
            get { return shopInfo; }
            set { shopInfo = value; }
        }
        private AgentInfo agentInfo;

        public AgentInfo AgentInfo
        {
            get { return agentInfo; }
            set { agentInfo = value; }
        }
        private MerchantInfo merchantInfo;

        public MerchantInfo MerchantInfo
        {
            get { return merchantInfo; }
            set { merchantInfo = value; }
        }
        private OemInfo oemInfo;

        public OemInfo OemInfo
        {
            get { return oemInfo; }
            set { oemInfo = value; }
        }
        private UserSetting userSetting;

        public UserSetting UserSetting
        {
            get { return userSetting; }
            set { userSetting = value; }
        }
        private TicketAdvertisementInfo ticketAdvertisementInfo;

        public TicketAdvertisementInfo TicketAdvertisementInfo
        {
            get { return ticketAdvertisementInfo; }
            set { ticketAdvertisementInfo = value; }
        }
        private DepositInfo depositInfo;

        public DepositInfo DepositInfo
        {
            get { return depositInfo; }
            set { depositInfo = value; }
        }
        /// <summary>
        /// Status is kept as free text, and nothing here checks it against any set of allowed
        /// values.
        /// </summary>
        private string status;

        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        private ShopMallSettingData shopMallSetting;

        public ShopMallSettingData ShopMallSetting
        {
            get { return shopMallSetting; }
            set { shopMallSetting = value; }
        }
        private HuabeiData huabei;

        public HuabeiData Huabei
        {
            get { return huabei; }
            set { huabei = value; }
        }
        /// <summary>
        /// Like every other member, VoiceInfo keeps the last value assigned, and assigning null is
        /// accepted.
        /// </summary>
        private VoiceInfo voiceInfo;

        public VoiceInfo VoiceInfo
        {
            get { return voiceInfo; }
            set { voiceInfo = value; }
        }
    }
}
