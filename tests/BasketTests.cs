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
            dal.Setup(d => d.GetBasket(7)).Returns(new DataAccess.Basket { Total = 20, ShippingPrice = 5 });
            dal.Setup(d => d.GetCustomerName(7)).Returns("Ann");

            var basket = new Basket(dal.Object).CalculateBasketTotals(7);

            Assert.Equal(25f, basket.Total, 3);
            Assert.Equal("Ann", basket.CustomerName);
        }
    }
}
