/*
 * Holds one basket's customer, pricing, product and location data as mutable properties, each
 * reading and writing its own private field with no validation or computation, so any value,
 * including null strings or negative prices, is kept as given.
 */
namespace MoqTestExample.DataAccess
{
    public class Basket
    {
        private string _customerName;
        private float _subTotal;
        private float _shippingPrice;
        private float _total;
        private int _productId;
        private string _geoLocationHtml;
        private string _ipAddress;

        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }
        public float SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }
        public float ShippingPrice
        {
            get { return _shippingPrice; }
            set { _shippingPrice = value; }
        }
        /// <summary>
        /// Total starts at 0 and keeps whatever is assigned; setting SubTotal or ShippingPrice
        /// never recalculates it.
        /// </summary>
        public float Total
        {
            get { return _total; }
            set { _total = value; }
        }
        /// <summary>
        /// Stores a single product id, not a collection.
        /// </summary>
        public int ProductId
        {
            get { return _productId; }
            set { _productId = value; }
        }
        public string GeoLocationHtml
        {
            get { return _geoLocationHtml; }
            set { _geoLocationHtml = value; }
        }
        public string IpAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        
    }
}
