/*
 * Bill operations driven by table models, each returning a ReturnModel: query, advance print and
 * bill copy.
 */
using Assistant.Model;
namespace Assistant.Service.Services
{
    public interface IBillService
    {
        ReturnModel BillQuery(TableManageTable table);
        ReturnModel BillAdvancePrint(TableManageTable table);

        ReturnModel TableBillCopy(TableManageChangeTable table);
    }
}
