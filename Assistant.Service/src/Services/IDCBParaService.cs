/*
 * Parameter and catalogue access: save and read the downloaded series list, read one system
 * parameter by string key, save a parameter batch, and list all dish series, types, units and
 * projects.
 */
using Assistant.Model;
using System.Collections.Generic;
namespace Assistant.Service.Services
{
    public interface IDCBParaService
    {

        bool SaveDownLoadSeries(List<selrofen_bt_dish_series> list);
        List<selrofen_bt_dish_series> GetDownLoadSeries();
        selrofen_sys_parameter GetParameterValue(string parameter);
        bool SaveParameter(List<selrofen_sys_parameter> list);
        List<selrofen_bt_dish_series> GetAllDishSeries();
        List<selrofen_bt_dish_type> GetAllDishTypes();
        List<selrofen_bt_dish_unit> GetAllDishUnit();
        List<selrofen_cp_project> GetAllProject();

    }
}
