namespace Quanevio.Coupon
{
    using Http;

    /// <summary>
    /// The coupons service, around the HTTP client that the <see cref="QuanevioClient" /> shares.
    /// </summary>
    public class CouponsService
    {
        private readonly HttpClient client;

        public CouponsService(HttpClient client)
        {
            this.client = client;
        }
    }
}
