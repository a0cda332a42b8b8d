/*
 * Runs the basket business layer from the command line, taking the customer id, name, subtotal,
 * shipping price and an IP address from args in that order. A fixed-data IBasketDal feeds Basket,
 * whose computed totals are then passed with the IP to the geolocation step before the name, total
 * and location HTML are printed.
 */
#:project ../MoqTestExample/MoqTestExample.csproj
using System.Globalization;
using MoqTestExample.DataAccess;

var customerId = int.Parse(args[0]);
// Invariant culture makes a value like "12.5" parse the same on every machine locale.
var dal = new ExampleBasketDal(args[1],
    float.Parse(args[2], CultureInfo.InvariantCulture), float.Parse(args[3], CultureInfo.InvariantCulture));
var business = new MoqTestExample.Basket(dal);
var basket = business.GetGeoLocationHtmlForBasket(business.CalculateBasketTotals(customerId), args[4]);
Console.WriteLine(basket.CustomerName);
Console.WriteLine(basket.Total);
Console.WriteLine(basket.GeoLocationHtml);

/// <summary>
/// The caller's data access: hands back the customer's basket, its Total equal to its SubTotal, and name.
/// </summary>
class ExampleBasketDal : IBasketDal
{
    private readonly string _customerName;
    private readonly float _subTotal;
    private readonly float _shippingPrice;

    public ExampleBasketDal(string customerName, float subTotal, float shippingPrice)
    {
        _customerName = customerName;
        _subTotal = subTotal;
        _shippingPrice = shippingPrice;
    }

    public Basket GetBasket(int customerId)
    {
        return new Basket { SubTotal = _subTotal, ShippingPrice = _shippingPrice, Total = _subTotal };
    }

    public string GetCustomerName(int customerId)
    {
        return _customerName;
    }
}
