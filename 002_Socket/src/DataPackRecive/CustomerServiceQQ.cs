/*
 * Fields of a customer-service contact reply, read by
 * SollaLioMsgHandler.ReceiveGetCustomerServiceQQ.
 */
namespace Socket.DataPackRecive
{
  public  class CustomerServiceQQ
   {
        public string title;
        public string qq;
        public string Qgroup;
        public string url;
    }
}
