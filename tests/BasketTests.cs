/*
 * Tests the Basket business class: one with a Moq mock of IBasketDal, one against the live
 * geolocation service, and one with HOSTIP_URL pointed at an unreachable address.
 */
using System;
using System.Net;
using Moq;
using MoqTestExample.DataAccess;
using Xunit;

namespace MoqTestExample.Tests
{
    public class BasketTests
    {
        [Fact]
        public void CalculateBasketTotalsAddsShippingAndLoadsName()
        {
            var dal = new Mock<IBasketDal>();
            // The mock answers only for customer 7; other ids would get Moq's default null.
            dal.Setup(d => d.GetBasket(7)).Returns(new DataAccess.Basket { Total = 20, ShippingPrice = 5 });
            dal.Setup(d => d.GetCustomerName(7)).Returns("Ann");

            var basket = new Basket(dal.Object).CalculateBasketTotals(7);

            // Expects 20 plus shipping 5, compared to 3 decimal places.
            Assert.Equal(25f, basket.Total, 3);
            Assert.Equal("Ann", basket.CustomerName);
        }

        [Fact]
        public void GetGeoLocationHtmlForBasketStoresTheServiceAnswer()
        {
            var basket = new DataAccess.Basket();

            var result = new Basket().GetGeoLocationHtmlForBasket(basket, "203.0.113.9");

            Assert.Same(basket, result);
            Assert.Contains("Country: JAPAN (JP)\nCity: Tokyo", result.GeoLocationHtml);
        }

        [Fact]
        public void GeoLocationLookupThrowsWhenTheServiceIsUnreachable()
        {
            var url = Environment.GetEnvironmentVariable("HOSTIP_URL");
            // Port 1 on loopback normally refuses connections, so the lookup should fail.
            Environment.SetEnvironmentVariable("HOSTIP_URL", "http://127.0.0.1:1");
            try
            {
                Assert.Throws<WebException>(() => new Basket().GeoLocationLookup("203.0.113.9"));
            }
            finally
            {
                // Restoring a null value removes the variable, so later tests see the original
                // setting.
                Environment.SetEnvironmentVariable("HOSTIP_URL", url);
            }
        }
    }
}
