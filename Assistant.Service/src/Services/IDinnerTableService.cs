/*
 * Table management contract in two styles. Methods that take plain table models return a
 * ReturnModel. Generic methods take a request constrained to Request of one table model and return
 * a string. Operations cover opening, booking, changing, modifying, merging and cancelling tables,
 * free and booking searches, bill copy, locking and lookup by table number.
 */
using Assistant.Model;
namespace Assistant.Service.Services
{
    public interface IDinnerTableService
    {
        ReturnModel OpenTableForDCB(TableManageOpenTable table);
        ReturnModel BookOpenTable(TableManageOpenTable table);
        ReturnModel ChangeTableForDCB(TableManageChangeTable table);
        ReturnModel ModifyOpenedTableForDCB(TableManageModifyOpenedTable table);
        ReturnModel MergeTableForDCB(TableManageMergeTable table);
        ReturnModel CancelOpenedTableForDCB(TableManageCancelOpenedTable table);
        ReturnModel SearchFreeTableByTable(TableManageTable table);
        ReturnModel SearchFreeTablesByType(TableManageType type);
        ReturnModel SearchBookingByTable(TableManageTable table);
        ReturnModel SearchBookingTables(string operId);
        ReturnModel SearchFreeTables(string operId);
        ReturnModel TableBillCopy(TableManageChangeTable table);
        /// <summary>
        /// The constraint fixes the payload as TableManageTableLock but accepts any subclass of
        /// Request&lt;TableManageTableLock&gt; as the wrapper; the other generic methods follow the
        /// same pattern.
        /// </summary>
        string TableLock<T>(T request) where T : Request<TableManageTableLock>;
        string OpenTableCheck<T>(T request) where T : Request<TableManageOpenTableCheck>;
        string OpenTableForPos<T>(T request) where T : Request<TableManageOpenTable>;
        string ModifyOpenedTableForPos<T>(T request)
            where T : Request<TableManageModifyOpenedTable>;

        string CancelOpenedTableForPos<T>(T request)
            where T : Request<TableManageCancelOpenedTable>;

        string MergeTableForPos<T>(T request)
            where T : Request<TableManageMergeTable>;

        string ChangeTableForPos<T>(T request)
            where T : Request<TableManageChangeTable>;

        string GetTableByNo(string tableNo);
    }
}
