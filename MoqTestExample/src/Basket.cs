/*
 * Loads a customer's basket through the data-access interface, fills in the customer name and adds
 * shipping to the total; separately it attaches geolocation HTML fetched over HTTP, with virtual
 * methods allowing each step to be replaced.
 */
using System.Net;
using MoqTestExample.DataAccess;

namespace MoqTestExample
{
    public class Basket
    {
        private readonly IBasketDal _basketDal;

        public Basket(IBasketDal basketDal)
        {
            _basketDal = basketDal;
        }

        public Basket()
        {
            
        }
        /// <summary>
        /// The basket returned by GetBasket is modified in place, e.g. Total 20 with ShippingPrice
        /// 5 becomes 25.
        /// </summary>
        public virtual DataAccess.Basket CalculateBasketTotals(int customerId)
        {
            // initialise values
            var basket = _basketDal.GetBasket(customerId);

            var name = _basketDal.GetCustomerName(customerId);
            basket.CustomerName = name;

            // add shipping to the total
            basket.Total += basket.ShippingPrice;
            return basket;
        }

        public virtual DataAccess.Basket GetGeoLocationHtmlForBasket(DataAccess.Basket basket, string ipAddress)
        {
            // Calls the virtual GeoLocationLookup, so overriding it avoids the network request.
            basket.GeoLocationHtml = GeoLocationLookup(ipAddress);
            return basket;
        }


        public virtual string GeoLocationLookup(string ipAddress)
        {
            string result;
            using (var client = new WebClient())
            {
                // The HOSTIP_URL environment variable, when set, replaces the default base
                // address; the IP is appended as given.
                result = client.DownloadString((System.Environment.GetEnvironmentVariable("HOSTIP_URL") ?? "http://api.hostip.info") + "/get_html.php?ip=" +
                                        ipAddress + "&position=true");
            }
            return result;
        }

    }

}
