/*
 * Registers eleven service interfaces with their business implementations in the process-wide
 * container. The static constructor fetches that container the first time the class is used, and
 * each RegistWCF call adds a transient component named after the interface's full name.
 */
using Assistant.Service.Services;
using Castle.Facilities.WcfIntegration;

namespace Assistant.Service.IOC
{
    public static class AssistantConstrutor
    {
        private static IObjectContainer _container;

        static AssistantConstrutor()
        {
            _container = ObjectContainerManager.GetCurrentObjectContainer();
        }


        /// <summary>
        /// Windsor rejects a second component under an existing name, so calling this twice on the
        /// same container would try to register every name again.
        /// </summary>
        public static void RegistFoundation()
        {
            _container.RegistWCF<IBillService, Business.BillService>();
            _container.RegistWCF<ICheckoutService, Business.CheckoutService>();
            _container.RegistWCF<IDinnerTableService, Business.DinnerTableService>();
            _container.RegistWCF<IDiscountService, Business.DiscountService>();
            _container.RegistWCF<IDownLoadService, Business.DownLoadService>();
            _container.RegistWCF<IDishWarnService, Business.DishWarnService>();
            _container.RegistWCF<IMemberService, Business.MemberService>();
            _container.RegistWCF<IOperatorService, Business.OperatorService>();
            _container.RegistWCF<IOrderService, Business.OrderService>();
            _container.RegistWCF<IPayService, Business.PayService>();
            _container.RegistWCF<IDCBParaService, Business.DCBParaService>();
        }
    }
}
