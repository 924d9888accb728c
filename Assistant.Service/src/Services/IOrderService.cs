/*
 * Order action contract in two styles. ForDCB methods and the type and table methods take a model
 * directly and return a ReturnModel. Generic methods take a request constrained to Request of one
 * order-action model and return a string. Actions cover making out, calling and hastening dishes
 * and tables, and urgency flags. They also cover returns, weighing, confirming, presenting and
 * moving dishes, bill printing, discounts, order and pre-order dish reads, ending a pre-order and
 * evaluation.
 */
using Assistant.Model;
using Assistant.Model.DCBModel;
namespace Assistant.Service.Services
{
    public interface IOrderService
    {
        ReturnModel DishMakeOutForDCB(OrderActionDishMakeOut order);
        ReturnModel CallTableForDCB(OrderActionCallTable table);
        ReturnModel CallDishForDCB(OrderActionCallDish order);
        ReturnModel SetTableUrgentForDCB(OrderActionSetTableUrgent table);
        ReturnModel SetDishUrgentForDCB(OrderActionSetDishUrgent order);
        ReturnModel ReturnDishForDCB(OrderActionReturnDish order);
        ReturnModel ConfirmWeightForDCB(OrderActionConfirmWeight order);
        /// <summary>
        /// Takes OrderActionConfirmOrder_DCB, not the OrderActionConfirmOrder used by
        /// ConfirmOrderForPos, so the two confirm paths have different input types.
        /// </summary>
        ReturnModel ConfirmOrderForDCB(OrderActionConfirmOrder_DCB order);
        ReturnModel PrintBillForDCB(OrderActionPrintBill order);
        ReturnModel TypeHasten(OrderActionType type);
        ReturnModel TableMakeOut(TableManageTable table);
        ReturnModel TypeMakeOut(OrderActionType type);
        ReturnModel TypeCall(OrderActionType type);
        /// <summary>
        /// Takes a DiscountModel, while the generic OrderDiscountForPos uses
        /// OrderActionOrderDiscount as its payload.
        /// </summary>
        ReturnModel DiscountForDCB(DiscountModel table);
        string CallDishForPos<T>(T request)
            where T : Request<OrderActionCallDish>;
        string CallTableForPos<T>(T request)
            where T : Request<OrderActionCallTable>;
        string ConfirmOrderForPos<T>(T request)
            where T : Request<OrderActionConfirmOrder>;
        string ConfirmWeightForPos<T>(T request)
           where T : Request<OrderActionConfirmWeight>;
        string DishMakeOutForPos<T>(T request)
           where T : Request<OrderActionDishMakeOut>;
        string ReturnDishForPos<T>(T request)
           where T : Request<OrderActionReturnDish>;
        string SetDishUrgentForPos<T>(T request)
           where T : Request<OrderActionSetDishUrgent>;
        string SetTableUrgentForPos<T>(T request)
            where T : Request<OrderActionSetTableUrgent>;

        /// <summary>
        /// PresentDish and ChangeDishToOtherTable exist in this interface only in the generic
        /// request form, with no ReturnModel counterpart.
        /// </summary>
        string PresentDish<T>(T request)
           where T : Request<OrderActionPresentDish>;
        string ChangeDishToOtherTable<T>(T request)
           where T : Request<OrderActionChangeDishToOtherTable>;
        string PrintBillForPos<T>(T request)
           where T : Request<OrderActionPrintBill>;

        string OrderDiscountForPos<T>(T request)
            where T : Request<OrderActionOrderDiscount>;

        string GetOrderDishes<T>(T request)
            where T : Request<OrderActionGetOrderDishes>;

        string GetPreOrderDishes<T>(T request)
            where T : Request<OrderActionGetPreOrderDishes>;

        string EndPreOrder<T>(T request)
            where T : Request<OrderActionEndPreOrder>;
        string Evaluate<T>(T request)
            where T : Request<OrderActionEvaluate>;

    }
}
