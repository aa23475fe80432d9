namespace Quanevio
{
    using Activity;
    using Analytics;
    using Behaviour;
    using Coupon;
    using CustomField;
    using DataStore;
    using Kpi;
    using Language;
    using Leaderboard;
    using Notification;
    using Point;
    using Reward;
    using Site;
    using Tag;
    using User;
    using Util;
    using Webhook;

    /// <summary>
    /// <para>
    /// The Quanevio client which, once authenticated, is to be used to manage calls to the Quanevio service.
    /// </para>
    /// <para>
    /// Calling the constructor does not communicate with the Quanevio service, it is simply setting up the client
    /// to make subsequent calls to the Quanevio service. Because the client is agnostic of whether subsequent calls
    /// will be successful or fail, it is recommended to instantiate the client only once and then reuse it in all
    /// subsequent operations of the application.
    /// </para>
    /// <para>
    /// There are a number of services offered by the Quanevio client, all of which provide a means to retrieve or alter
    /// resources that exist in Quanevio. For example, to retrieve information about an user, using the <c>GetUser</c> method
    /// of the <c>UsersService</c> object:
    /// <code>var user = quanevio.Users.GetUser(1234);</code>
    /// </para>
    /// </summary>
    public class QuanevioClient {

        /// <summary>
        /// This one HTTP client is shared by every service object this instance hands out, so all
        /// of them use the same credentials and configuration.
        /// </summary>
        private readonly Http.HttpClient client;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuanevioClient"/> class with the given API <c>publicKey</c>
        /// and <c>privateKey</c>. This constructor initializes the client with a default client configuration.
        /// </summary>
        /// <param name="publicKey">The public key provided by Quanevio. It can be found in your Quanevio site details page.</param>
        /// <param name="privateKey">The private key provided by Quanevio. It can be found in your Quanevio site details page.</param>
        public QuanevioClient(string publicKey, string privateKey)
        {
            // Whitespace-only keys are rejected as well, because CheckNotEmpty trims before it
            // tests.
            Preconditions.CheckNotEmpty(publicKey, "publicKey");
            Preconditions.CheckNotEmpty(privateKey, "privateKey");

            // A fresh default ClientConfiguration is used here, so the URL, language and timeouts
            // are the defaults.
            client = new Http.DefaultHttpClient(
                    new Http.DefaultQuanevioCredentials(publicKey, privateKey),
                    new ClientConfiguration());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuanevioClient"/> class with a given configuration.
        /// </summary>
        /// <param name="config">Quanevio client configuration.</param>
        /// <seealso cref="ClientConfiguration" />
        public QuanevioClient(ClientConfiguration config)
        {
            // A null config throws NullReferenceException here rather than ArgumentException. The
            // keys are read from the config, not passed separately.
            Preconditions.CheckNotEmpty(config.PublicKey, "publicKey");
            Preconditions.CheckNotEmpty(config.PrivateKey, "privateKey");

            // The same config object is passed on, so it carries the keys, URL, language, timeouts
            // and logging strategy.
            client = new Http.DefaultHttpClient(
                    new Http.DefaultQuanevioCredentials(config.PublicKey, config.PrivateKey),
                    config);
        }

        /// <summary>
        /// Gets the activities service.
        /// </summary>
        /// <value>The activities service.</value>
        /// <see cref="ActivitiesService" />
        public ActivitiesService Activities
        {
            // Each property read builds a new service object around the shared client. Cache the
            // result if you call it in a loop.
            get { return new ActivitiesService(client); }
        }

        /// <summary>
        /// Gets the analytics service.
        /// </summary>
        /// <value>The analytics service.</value>
        /// <see cref="AnalyticsService" />
        public AnalyticsService Analytics
        {
            // A new instance is returned on every read.
            get { return new AnalyticsService(client); }
        }

        /// <summary>
        /// Gets the behaviours service.
        /// </summary>
        /// <value>The behaviours service.</value>
        /// <see cref="BehavioursService" />
        public BehavioursService Behaviours
        {
            // A new instance is returned on every read.
            get { return new BehavioursService(client); }
        }

        /// <summary>
        /// Gets the coupons service.
        /// </summary>
        /// <value>The coupons service.</value>
        /// <see cref="CouponsService" />
        public CouponsService Coupons
        {
            // A new instance is returned on every read.
            get { return new CouponsService(client); }
        }

        /// <summary>
        /// Gets the custom fields service.
        /// </summary>
        /// <value>The custom fields service.</value>
        /// <see cref="CustomFieldsService" />
        public CustomFieldsService CustomFields
        {
            // A new instance is returned on every read.
            get { return new CustomFieldsService(client); }
        }

        /// <summary>
        /// Gets the data stores service.
        /// </summary>
        /// <value>The data stores service.</value>
        /// <see cref="DataStoresService" />
        public DataStoresService DataStores
        {
            // A new instance is returned on every read.
            get { return new DataStoresService(client); }
        }

        /// <summary>
        /// Gets the KPIs service.
        /// </summary>
        /// <value>The KPIs service.</value>
        /// <see cref="KpisService" />
        public KpisService Kpis
        {
            // A new instance is returned on every read.
            get { return new KpisService(client); }
        }

        /// <summary>
        /// Gets the languages service.
        /// </summary>
        /// <value>The languages service.</value>
        /// <see cref="LanguagesService" />
        public LanguagesService Languages
        {
            // A new instance is returned on every read.
            get { return new LanguagesService(client); }
        }

        /// <summary>
        /// Gets the leaderboards service.
        /// </summary>
        /// <value>The leaderboards service.</value>
        /// <see cref="LeaderboardsService" />
        public LeaderboardsService Leaderboards
        {
            // A new instance is returned on every read.
            get { return new LeaderboardsService(client); }
        }

        /// <summary>
        /// Gets the notifications service.
        /// </summary>
        /// <value>The notifications service.</value>
        /// <see cref="NotificationsService" />
        public NotificationsService Notifications
        {
            // A new instance is returned on every read.
            get { return new NotificationsService(client); }
        }

        /// <summary>
        /// Gets the points service.
        /// </summary>
        /// <value>The points service.</value>
        /// <see cref="PointsService" />
        public PointsService Points
        {
            // A new instance is returned on every read.
            get { return new PointsService(client); }
        }

        /// <summary>
        /// Gets the rewards service.
        /// </summary>
        /// <value>The rewards service.</value>
        /// <see cref="RewardsService" />
        public RewardsService Rewards
        {
            // A new instance is returned on every read.
            get { return new RewardsService(client); }
        }

        /// <summary>
        /// Gets the sites service.
        /// </summary>
        /// <value>The sites service.</value>
        /// <see cref="SitesService" />
        public SitesService Sites
        {
            // A new instance is returned on every read.
            get { return new SitesService(client); }
        }

        /// <summary>
        /// Gets the tags service.
        /// </summary>
        /// <value>The tags service.</value>
        /// <see cref="TagsService" />
        public TagsService Tags
        {
            // A new instance is returned on every read.
            get { return new TagsService(client); }
        }

        /// <summary>
        /// Gets the users service.
        /// </summary>
        /// <value>The users service.</value>
        /// <see cref="UsersService" />
        public UsersService Users
        {
            // A new instance is returned on every read.
            get { return new UsersService(client); }
        }

        /// <summary>
        /// Gets the webhooks service.
        /// </summary>
        /// <value>The webhooks service.</value>
        /// <see cref="WebhooksService" />
        public WebhooksService Webhooks
        {
            // A new instance is returned on every read.
            get { return new WebhooksService(client); }
        }

        /// <summary>
        /// Gets the underlying Quanevio API version of the client.
        /// </summary>
        /// <value>The underlying Quanevio API version of the client.</value>
        public string GetApiVersion
        {
            // This is a property despite its Get prefix, and each read calls through to the
            // client.
            get { return client.GetApiVersion(); }
        }
    }
}
