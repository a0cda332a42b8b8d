/*
 * Contract for loading a customer's basket and name by customer id.
 */
using System.Data.SqlClient;

namespace MoqTestExample.DataAccess
{
    public interface IBasketDal
    {
        Basket GetBasket(int customerId);
        string GetCustomerName(int customerId);
    }
}
