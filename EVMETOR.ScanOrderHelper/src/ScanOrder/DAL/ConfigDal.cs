/*
 * Reads and writes the wxsfcfg table in a local SQLite file kept next to the running assembly,
 * where each row stores one shop registration: account, shop and branch ids, database login
 * settings, product type and mode, authorization code and activation data. The constructor points
 * one SqliteHelper at that file, and every method builds parameterized SQL and hands it to that
 * helper through ExecuteSql, ExecuteNonQuery, GetData or GetSingle. CreateCfgDb has to run before
 * the other methods can find the table. Most writers turn null model fields into empty strings, so
 * columns they fill hold '' rather than NULL.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Text;
using Assistant.ScanOrder.Models;
using Assistant.Service;

namespace Assistant.ScanOrder.DAL
{
    public class ConfigDal
    {
        /// <summary>
        /// Shared by every method below; only the constructor sets its connection string and
        /// database path.
        /// </summary>
        SqliteHelper _posItemHelper = new SqliteHelper();

        public ConfigDal()
        {
            #region  写入sqlite连接字符串,设置
            // The file is located through the module's full path, so wxsfcfg.db sits in the
            // assembly's folder whatever the process's current directory is.
            string dllDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName);
            string localDbPath = Path.Combine(dllDir, "wxsfcfg.db");
            // Journal Mode=WAL lets readers continue while a write is in progress, and
            // Synchronous=Off skips waiting for disk flushes, so the most recent writes can be
            // lost if power fails.
            _posItemHelper.ConnectString = $@"Data Source={localDbPath};Emulator=True;Encoding=UTF8;BinaryGUID=0;Synchronous=Off;Journal Mode=WAL;Cache Size=5000;";
            _posItemHelper.LocalDbPath = localDbPath;
            #endregion
        }

        /// <summary>
        /// 创建配置文件数据表
        /// </summary>
        public void CreateCfgDb()
        {
            Dictionary<string, DbParameter[]> dicSql = new Dictionary<string, DbParameter[]>();
            string sql = string.Empty;

            // IF NOT EXISTS lets this run on every start without dropping data, but it also leaves
            // an existing table untouched, so a column added to this list does not reach a file
            // created earlier. Every column uses NOCASE collation, so equality tests in the
            // queries below ignore ASCII case, for example shop_id 'ab01' matches 'AB01'. Only
            // active has a default, '0'.
            sql = $@"create table if not exists wxsfcfg(
{nameof(wxsfcfg.shop_user_id)}	nvarchar(100) COLLATE NOCASE,
{nameof(wxsfcfg.shop_id)}	nvarchar(100) COLLATE NOCASE,
{nameof(wxsfcfg.db_ip)}	nvarchar(100) COLLATE NOCASE,
{nameof(wxsfcfg.db_port)}	nvarchar(100) COLLATE NOCASE,
{nameof(wxsfcfg.db_inst)}	nvarchar(100) COLLATE NOCASE,
{nameof(wxsfcfg.db_uid)}	nvarchar(100) COLLATE NOCASE,
{nameof(wxsfcfg.db_pwd)}	nvarchar(100) COLLATE NOCASE,
{nameof(wxsfcfg.db_name)}	nvarchar(100) COLLATE NOCASE,
{nameof(wxsfcfg.phone_code)}	nvarchar(100) COLLATE NOCASE,
{nameof(wxsfcfg.auth_code)}	nvarchar(100) COLLATE NOCASE,
{nameof(wxsfcfg.active)} nvarchar(1) default('0') COLLATE NOCASE,
{nameof(wxsfcfg.modn)}	nvarchar(2000) COLLATE NOCASE,
{nameof(wxsfcfg.pub_key)}	nvarchar(2000) COLLATE NOCASE,
{nameof(wxsfcfg.evmetor_prod_type)}	nvarchar(2000) COLLATE NOCASE,
{nameof(wxsfcfg.branch_type)} nvarchar(50) COLLATE NOCASE,
{nameof(wxsfcfg.branch_no)} nvarchar(50) COLLATE NOCASE,
{nameof(wxsfcfg.id)} nvarchar(50) COLLATE NOCASE,
{nameof(wxsfcfg.prod_mode)} nvarchar(50) COLLATE NOCASE,
{nameof(wxsfcfg.card_prefix)} nvarchar(50) COLLATE NOCASE,
{nameof(wxsfcfg.branch_name)} nvarchar(50) COLLATE NOCASE
) 
 ";

            _posItemHelper.ExecuteSql(sql);

            if (dicSql.Count > 0)
            {
                _posItemHelper.ExecuteNonQuery(dicSql, 60);
            }
        }

        /// <summary>
        /// 插入配置信息
        /// </summary>
        /// <param name="m"></param>
        public void InsertCfg(wxsfcfg m)
        {
            Dictionary<string, DbParameter[]> dicSql = new Dictionary<string, DbParameter[]>();
            // The dictionary maps SQL text to its parameters; this delete has no WHERE clause,
            // removes every existing row, and is queued ahead of the insert in the same batch.
            dicSql.Add("delete from wxsfcfg ", null);
            string sql = string.Empty;
            #region
            // modn and pub_key are not part of this insert and stay NULL until UpdateCfgActive,
            // UpdateCfgAuthCode or UpdateAllRegInfoForSingleChain writes them. Because active is
            // always supplied, as '' when null, the table default '0' does not apply through this
            // path.
            sql = $@"
insert into wxsfcfg ({nameof(wxsfcfg.shop_user_id)},{nameof(wxsfcfg.shop_id)},{nameof(wxsfcfg.db_ip)},
{nameof(wxsfcfg.db_port)},{nameof(wxsfcfg.db_inst)},{nameof(wxsfcfg.db_uid)},{nameof(wxsfcfg.db_pwd)},{nameof(wxsfcfg.db_name)},
{nameof(wxsfcfg.phone_code)},{nameof(wxsfcfg.auth_code)},
{nameof(wxsfcfg.active)},{nameof(wxsfcfg.evmetor_prod_type)},
{nameof(wxsfcfg.id)},{nameof(wxsfcfg.branch_type)},{nameof(wxsfcfg.branch_no)}, {nameof(wxsfcfg.branch_name)}, {nameof(wxsfcfg.prod_mode)}, {nameof(wxsfcfg.card_prefix)}
) values
(@{nameof(wxsfcfg.shop_user_id)},@{nameof(wxsfcfg.shop_id)},@{nameof(wxsfcfg.db_ip)},@{nameof(wxsfcfg.db_port)},@{nameof(wxsfcfg.db_inst)},
@{nameof(wxsfcfg.db_uid)},@{nameof(wxsfcfg.db_pwd)},@{nameof(wxsfcfg.db_name)},@{nameof(wxsfcfg.phone_code)},
@{nameof(wxsfcfg.auth_code)},
@{nameof(wxsfcfg.active)},
@{nameof(wxsfcfg.evmetor_prod_type)},
@{nameof(wxsfcfg.id)},@{nameof(wxsfcfg.branch_type)},@{nameof(wxsfcfg.branch_no)}, @{nameof(wxsfcfg.branch_name)}, @{nameof(wxsfcfg.prod_mode)}, @{nameof(wxsfcfg.card_prefix)}
)
";
            #endregion
            // Null fields become empty strings, so no inserted column is NULL; the names come from
            // nameof and therefore match the placeholders in the SQL above.
            SQLiteParameter[] paramet = new SQLiteParameter[] {
            new SQLiteParameter($"@{nameof(wxsfcfg.shop_user_id)}",m.shop_user_id==null?"":m.shop_user_id),
            new SQLiteParameter($"@{nameof(wxsfcfg.shop_id)}",m.shop_id==null?"":m.shop_id),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_ip)}",m.db_ip==null?"":m.db_ip),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_port)}",m.db_port==null?"":m.db_port),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_inst)}",m.db_inst==null?"":m.db_inst),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_uid)}",m.db_uid==null?"":m.db_uid),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_pwd)}",m.db_pwd==null?"":m.db_pwd),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_name)}",m.db_name==null?"":m.db_name),
            new SQLiteParameter($"@{nameof(wxsfcfg.phone_code)}",m.phone_code==null?"":m.phone_code),
            new SQLiteParameter($"@{nameof(wxsfcfg.auth_code)}",m.auth_code==null?"":m.auth_code),
            new SQLiteParameter($"@{nameof(wxsfcfg.active)}",m.active==null?"":m.active),
            new SQLiteParameter($"@{nameof(wxsfcfg.evmetor_prod_type)}",m.evmetor_prod_type==null?"":m.evmetor_prod_type),
            new SQLiteParameter($"@{nameof(wxsfcfg.id)}",m.id??""),
            new SQLiteParameter($"@{nameof(wxsfcfg.branch_type)}",m.branch_type??""),
            new SQLiteParameter($"@{nameof(wxsfcfg.branch_no)}",m.branch_no??""),
            new SQLiteParameter($"@{nameof(wxsfcfg.branch_name)}",m.branch_name??""),
            new SQLiteParameter($"@{nameof(wxsfcfg.prod_mode)}",m.prod_mode??""),
            new SQLiteParameter($"@{nameof(wxsfcfg.card_prefix)}",m.card_prefix??"")
            };
            // The SQL text is the dictionary key; it differs from the delete's key, so Add does
            // not throw for a duplicate.
            dicSql.Add(sql, paramet);
            _posItemHelper.ExecuteNonQuery(dicSql, 60);

        }


        /// <summary>
        /// Writes activation state, authorization code, modn and pub_key onto every row whose
        /// shop_user_id matches; a null shop_user_id becomes '' and then matches only rows stored
        /// with an empty account. The array order differs from the SQL order, which is harmless
        /// because parameters bind by name.
        /// </summary>
        public void UpdateCfgActive(wxsfcfg m)
        {
            string sql = string.Empty;
            #region
            sql = $@"
update  wxsfcfg set  {nameof(wxsfcfg.active)}=@{nameof(wxsfcfg.active)},{nameof(wxsfcfg.auth_code)}=@{nameof(wxsfcfg.auth_code)},{nameof(wxsfcfg.modn)}=@{nameof(wxsfcfg.modn)},{nameof(wxsfcfg.pub_key)}=@{nameof(wxsfcfg.pub_key)}
 where {nameof(wxsfcfg.shop_user_id)}=@{nameof(wxsfcfg.shop_user_id)}
";
            #endregion
            SQLiteParameter[] paramet = new SQLiteParameter[] {
             new SQLiteParameter($"@{nameof(wxsfcfg.active)}",m.active==null?"":m.active),
              new SQLiteParameter($"@{nameof(wxsfcfg.auth_code)}",m.auth_code==null?"":m.auth_code),
             new SQLiteParameter($"@{nameof(wxsfcfg.shop_user_id)}",m.shop_user_id==null?"":m.shop_user_id),
             new SQLiteParameter($"@{nameof(wxsfcfg.modn)}",m.modn==null?"":m.modn),
             new SQLiteParameter($"@{nameof(wxsfcfg.pub_key)}",m.pub_key==null?"":m.pub_key)

            };

            _posItemHelper.ExecuteSql(sql, paramet);


        }

        /// <summary>
        /// 返回所有配置信息
        /// </summary>
        /// <returns></returns>
        public DataTable SelectCfg()
        {
            string sql = string.Empty;
            #region
            // CASE compares active with '0': only '0' gets the awaiting-activation label, and any
            // other value, including '' and NULL, falls into ELSE and is labelled activated. The
            // extra active_status column comes after all table columns.
            sql = $@"
select *,case active when '0' then '等待激活' ELSE '已激活' END AS active_status from wxsfcfg 
";
            #endregion
            DataTable dt = _posItemHelper.GetData(sql);
            return dt;
        }

        /// <summary>
        /// 查门店信息
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="auth_code"></param>
        /// <returns></returns>
        public DataTable SelectCfg(string shop_id, string auth_code)
        {

            string sql = string.Empty;
            #region
            sql = $@"
select * from wxsfcfg where shop_id=@shop_id and auth_code=@auth_code
";
            #endregion
            SQLiteParameter[] paramet = new SQLiteParameter[] {
            new SQLiteParameter($"@shop_id",shop_id),
            new SQLiteParameter($"@auth_code",auth_code)

            };
            DataTable dt = _posItemHelper.GetData(sql, paramet);
            return dt;
        }


        /// <summary>
        /// Always filters on shop, authorization code, product type and mode, then narrows by
        /// branch number when one is given, otherwise by card id when one is given; branch_no wins
        /// if both are set, and whitespace-only values count as absent.
        /// </summary>
        public DataTable SelectCfg(string shop_id, string auth_code, string evmetor_prod_type, string prod_mode, string card_id = null, string branch_no = null)
        {
            var sqlSel = new StringBuilder($@"
SELECT * FROM wxsfcfg WHERE shop_id = @shop_id AND auth_code = @auth_code
    AND evmetor_prod_type = @evmetor_prod_type AND prod_mode = @prod_mode
");
            var parms = new List<SQLiteParameter>
            {
                new SQLiteParameter($"@{nameof(shop_id)}", shop_id),
                new SQLiteParameter($"@{nameof(auth_code)}", auth_code),
                new SQLiteParameter($"@{nameof(evmetor_prod_type)}",  evmetor_prod_type),
                new SQLiteParameter($"@{nameof(prod_mode)}", prod_mode)
            };
            if (!string.IsNullOrWhiteSpace(branch_no))
            {
                sqlSel.Append($" AND branch_no = @{nameof(branch_no)}");
                parms.Add(new SQLiteParameter($"@{nameof(branch_no)}", branch_no));
            }
            else if (!string.IsNullOrWhiteSpace(card_id))
            {
                // Rows without a prefix are excluded first, because an empty prefix would turn the
                // pattern into '%' and match every card.
                sqlSel.Append($" AND card_prefix IS NOT NULL AND card_prefix != ''");
                // This reverses the usual LIKE: the card id is the text and the stored prefix plus
                // '%' is the pattern, so prefix '88' matches card '8801234' but not '1880'. A '_'
                // or '%' inside a stored prefix acts as a wildcard, and SQLite LIKE ignores ASCII
                // case.
                sqlSel.Append($" AND @{nameof(card_id)} LIKE card_prefix || '%'");
                parms.Add(new SQLiteParameter($"@{nameof(card_id)}", card_id));
            }
            var dt = _posItemHelper.GetData(sqlSel.ToString(), parms.ToArray());
            return dt;
        }

        /// <summary>
        /// Matches on account and authorization code rather than shop id, returning every column of
        /// each matching row.
        /// </summary>
        public DataTable SelectByUserId(string shop_user_id, string authCode)
        {

            string sql = string.Empty;
            #region
            sql = $@"
select * from wxsfcfg where shop_user_id=@shop_user_id and auth_code=@auth_code
";
            #endregion
            SQLiteParameter[] paramet = new SQLiteParameter[] {
            new SQLiteParameter($"@shop_user_id",shop_user_id),
             new SQLiteParameter($"@auth_code",authCode)
            };
            DataTable dt = _posItemHelper.GetData(sql, paramet);
            return dt;
        }

        /// <summary>
        /// 删除配置信息
        /// </summary>
        /// <returns></returns>
        public int DelCfg(string shop_id)
        {
            string sql = string.Empty;
            #region
            // Removes every row of the shop whatever its branch_type, HQ or branch, and the method
            // returns 0 whatever the number of rows deleted.
            sql = $@"
delete from wxsfcfg where shop_id=@shop_id
";
            #endregion
            SQLiteParameter[] paramet = new SQLiteParameter[] {
            new SQLiteParameter($"@{nameof(wxsfcfg.shop_id)}",shop_id)

            };
            _posItemHelper.ExecuteSql(sql, paramet);
            return 0;
        }

        public int DelById(string id)
        {
            string sql = string.Empty;
            #region
            // Deletes by the id column stored by InsertCfg; like DelCfg, the method returns 0
            // regardless of how many rows were removed.
            sql = $@"
delete from wxsfcfg where id=@id
";
            #endregion
            SQLiteParameter[] paramet = new SQLiteParameter[] {
            new SQLiteParameter($"@id",id)

            };
            _posItemHelper.ExecuteSql(sql, paramet);
            return 0;
        }

        /// <summary>
        /// 更新数据库登录配置
        /// </summary>
        /// <param name="m"></param>
        public void UpdateCfg(wxsfcfg m)
        {
            string sql = string.Empty;
            #region
            // Rewrites only the database login fields, for every row that has this shop_user_id,
            // so all rows of one account receive the same login.
            sql = $@"
update  wxsfcfg set db_ip=@db_ip,db_port=@db_port,db_inst=@db_inst,
db_uid=@db_uid,db_pwd=@db_pwd,db_name=@db_name 
 where {nameof(wxsfcfg.shop_user_id)}=@{nameof(wxsfcfg.shop_user_id)}
";
            #endregion
            SQLiteParameter[] paramet = new SQLiteParameter[] {
            new SQLiteParameter($"@{nameof(wxsfcfg.shop_user_id)}",m.shop_user_id==null?"":m.shop_user_id),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_ip)}",m.db_ip==null?"":m.db_ip),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_port)}",m.db_port==null?"":m.db_port),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_inst)}",m.db_inst==null?"":m.db_inst),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_uid)}",m.db_uid==null?"":m.db_uid),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_pwd)}",m.db_pwd==null?"":m.db_pwd),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_name)}",m.db_name==null?"":m.db_name),
            new SQLiteParameter($"@{nameof(wxsfcfg.phone_code)}",m.phone_code==null?"":m.phone_code)
            };

            _posItemHelper.ExecuteSql(sql, paramet);
        }

        /// <summary>
        /// 更新校验码
        /// </summary>
        /// <param name="m"></param>
        public void UpdateCfgAuthCode(wxsfcfg m)
        {
            string sql = string.Empty;
            #region
            // The authorization code is a match condition here, not a value written: only rows
            // already carrying this account and code change, receiving the activation data and
            // having shop_id overwritten as well.
            sql = $@"
update  wxsfcfg set  {nameof(wxsfcfg.active)}=@{nameof(wxsfcfg.active)},{nameof(wxsfcfg.modn)}=@{nameof(wxsfcfg.modn)},{nameof(wxsfcfg.pub_key)}=@{nameof(wxsfcfg.pub_key)},{nameof(wxsfcfg.shop_id)}=@{nameof(wxsfcfg.shop_id)}   
 where {nameof(wxsfcfg.shop_user_id)}=@{nameof(wxsfcfg.shop_user_id)} and {nameof(wxsfcfg.auth_code)}=@{nameof(wxsfcfg.auth_code)}
";
            #endregion
            SQLiteParameter[] paramet = new SQLiteParameter[] {
            new SQLiteParameter($"@{nameof(wxsfcfg.shop_id)}",m.shop_id==null?"":m.shop_id),
             new SQLiteParameter($"@{nameof(wxsfcfg.active)}",m.active==null?"":m.active),
             new SQLiteParameter($"@{nameof(wxsfcfg.modn)}",m.modn==null?"":m.modn),
             new SQLiteParameter($"@{nameof(wxsfcfg.pub_key)}",m.pub_key==null?"":m.pub_key),
             new SQLiteParameter($"@{nameof(wxsfcfg.shop_user_id)}",m.shop_user_id==null?"":m.shop_user_id),
             new SQLiteParameter($"@{nameof(wxsfcfg.auth_code)}",m.auth_code==null?"":m.auth_code)
            };

            _posItemHelper.ExecuteSql(sql, paramet);
        }

        public void UpdateAllRegInfoForSingleChain(wxsfcfg m)
        {
            // Unlike UpdateCfgActive, this matches by shop, product type and mode instead of
            // account, so one call updates every row sharing them, and it also overwrites
            // auth_code. Values are passed as they are, without the null-to-empty conversion used
            // by the other writers.
            var sql = $@"
UPDATE wxsfcfg SET active=@{nameof(wxsfcfg.active)}, modn=@{nameof(wxsfcfg.modn)}, pub_key=@{nameof(wxsfcfg.pub_key)}, auth_code=@{nameof(wxsfcfg.auth_code)}
    WHERE shop_id=@{nameof(wxsfcfg.shop_id)} AND evmetor_prod_type = @{nameof(wxsfcfg.evmetor_prod_type)} AND prod_mode = @{nameof(wxsfcfg.prod_mode)}
";
            var parms = new[] {
                new SQLiteParameter($"@{nameof(wxsfcfg.active)}", m.active),
                new SQLiteParameter($"@{nameof(wxsfcfg.modn)}", m.modn),
                new SQLiteParameter($"@{nameof(wxsfcfg.pub_key)}", m.pub_key),
                new SQLiteParameter($"@{nameof(wxsfcfg.auth_code)}", m.auth_code),
                new SQLiteParameter($"@{nameof(wxsfcfg.shop_id)}", m.shop_id),
                new SQLiteParameter($"@{nameof(wxsfcfg.evmetor_prod_type)}", m.evmetor_prod_type),
                new SQLiteParameter($"@{nameof(wxsfcfg.prod_mode)}", m.prod_mode)
            };
            _posItemHelper.ExecuteSql(sql, parms);
        }

        /// <summary>
        /// 查询数据库是否别人使用
        /// </summary>
        /// <param name="m"></param>
        public int DbUsedByOther(wxsfcfg m)
        {
            string sql = string.Empty;
            #region
            // Counts rows that point at the same server, port, instance and database name; db_uid
            // and db_pwd are not compared, so a different login to the same database still counts.
            sql = @"
select count(shop_id) as aaa from wxsfcfg where  db_ip=@db_ip and db_port=@db_port and db_inst=@db_inst
 and db_name=@db_name      
";
            #endregion
            SQLiteParameter[] paramet = new SQLiteParameter[] {
            new SQLiteParameter($"@{nameof(wxsfcfg.db_ip)}",m.db_ip==null?"":m.db_ip),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_port)}",m.db_port==null?"":m.db_port),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_inst)}",m.db_inst==null?"":m.db_inst),
            new SQLiteParameter($"@{nameof(wxsfcfg.db_name)}",m.db_name==null?"":m.db_name)
        
            };

            // The count comes back as an object and is parsed from its text, so two matching rows
            // give 2.
            object obj = _posItemHelper.GetSingle(sql, paramet);
            int qty = int.Parse(obj.ToString());
            return qty;
        }

        /// <summary>
        /// 根据注册信息判断是否已经注册总店 （单链限定Limited没有总店，放在这里写）
        /// </summary>
        /// <param name="shop_user_id"></param>
        /// <param name="evmetor_prod_type"></param>
        /// <returns></returns>
        public bool ProductShopHasHQ(string shop_user_id, string auth_code, string evmetor_prod_type)
        {
            // Works in two steps: first find the shop id the account and code are registered under
            // for this product, then count that shop's HQ rows for the same product. A missing or
            // empty shop id returns false before the second query runs.
            var sqlSel = $@"
SELECT shop_id FROM wxsfcfg
    WHERE shop_user_id = @{nameof(shop_user_id)} AND auth_code = @{nameof(auth_code)} AND evmetor_prod_type = @{nameof(evmetor_prod_type)}
";
            var parms = new[]
            {
                new SQLiteParameter($"@{nameof(shop_user_id)}", shop_user_id), new SQLiteParameter($"@{nameof(evmetor_prod_type)}",  evmetor_prod_type), new SQLiteParameter($"@{nameof(auth_code)}",  auth_code)
            };
            // The as cast turns a missing value or a value that is not a string into null, which
            // the check below treats as not registered.
            var shopId = _posItemHelper.GetSingle(sqlSel, parms) as string;
            if (string.IsNullOrEmpty(shopId))
            {
                return false;
            }
            var sqlRes = $@"
SELECT COUNT(shop_id) FROM wxsfcfg WHERE shop_id = @shop_id AND evmetor_prod_type = @{nameof(evmetor_prod_type)} AND branch_type = 'HQ'
";
            var respar = new[]
            {
                new SQLiteParameter($"@shop_id", shopId), new SQLiteParameter($"@{nameof(evmetor_prod_type)}",  evmetor_prod_type)
            };
            // The as long? cast gives null unless the scalar is a boxed Int64, so the result is
            // true only for a 64-bit count above zero; a count of 1 yields true, no match yields
            // false.
            var resqty = _posItemHelper.GetSingle(sqlRes, respar) as long?;
            return resqty.HasValue && resqty.GetValueOrDefault() > 0;
        }

        /// <summary>
        /// 根据产品判断是否已经注册分店的配置
        /// </summary>
        /// <param name="evmetor_prod_type"></param>
        /// <returns></returns>
        public bool ProductHasMode(string shop_id, string evmetor_prod_type, string prod_mode)
        {
            // Counts the shop's rows with this product type and mode; any count above zero, for
            // example 1, returns true.
            var sqlSel = $@"
SELECT COUNT(shop_id) AS count FROM wxsfcfg
    WHERE shop_id = @{nameof(shop_id)} AND evmetor_prod_type = @{nameof(evmetor_prod_type)} AND prod_mode = @{nameof(prod_mode)}
";
            var parms = new[]
            {
                new SQLiteParameter($"@{nameof(shop_id)}", shop_id), new SQLiteParameter($"@{nameof(evmetor_prod_type)}",  evmetor_prod_type), new SQLiteParameter($"@{nameof(prod_mode)}",  prod_mode)
            };
            object obj = _posItemHelper.GetSingle(sqlSel, parms);
            int qty = int.Parse(obj.ToString());
            return qty > 0;
        }

        /// <summary>
        /// 根据配置表id查询配置表信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable SelectById(string id)
        {
            string sql = string.Empty;
            #region
            // id is a text column, so the argument is compared as a string under NOCASE.
            sql = $@"
select * from wxsfcfg where id=@id
";
            #endregion
            SQLiteParameter[] paramet = new SQLiteParameter[] {
            new SQLiteParameter($"@id",id)

            };
            DataTable dt = _posItemHelper.GetData(sql, paramet);
            return dt;
        }
        /// <summary>
        /// 根据电子账号和授权码获取所有门店配置
        /// </summary>
        /// <param name="shop_user_id"></param>
        /// <param name="auth_code"></param>
        /// <returns></returns>
        public DataTable GetAllCfgByUserId(string shop_user_id, string auth_code)
        {
            #region 先获取电子账号所属门店id,再根据门店id获取所有门店信息
            // First reads the shop id registered for this account and code; only a single value is
            // taken from the helper's result, even if several rows match.
            var sqlCnt = $@"
SELECT shop_id FROM wxsfcfg WHERE shop_user_id=@{nameof(shop_user_id)} AND {nameof(auth_code)}=@{nameof(auth_code)}
";
            SQLiteParameter[] paramet = new SQLiteParameter[] {
            new SQLiteParameter($"@{nameof(shop_user_id)}",shop_user_id),
            new SQLiteParameter($"@{nameof(auth_code)}",auth_code)
            };
            var shopIdObj = _posItemHelper.GetSingle(sqlCnt, paramet);
            string shopId = shopIdObj as string;
            if (string.IsNullOrEmpty(shopId))
            {
                // An empty table with no columns is returned here rather than null, so callers
                // should check Rows.Count before reading any column.
                return new DataTable();
            }
            #endregion
            #region
            // HQ rows are left out; in SQL, != 'HQ' is not true for NULL, so rows whose
            // branch_type is NULL are left out too, while the '' written by InsertCfg passes.
            var sqlSel = $@"
SELECT * FROM wxsfcfg WHERE branch_type != 'HQ' AND shop_id = @shop_id AND {nameof(auth_code)}=@{nameof(auth_code)}
";
            #endregion
            SQLiteParameter[] parms = new[] {
                new SQLiteParameter($"@shop_id", shopId),
                new SQLiteParameter($"@{nameof(auth_code)}", auth_code)
            };
            var dt = _posItemHelper.GetData(sqlSel, parms);
            return dt;
        }

        public DataTable GetAllCfgByShopId(string shop_id, string auth_code)
        {
            // Same branch listing as the second step of GetAllCfgByUserId, for callers that
            // already know the shop id.
            var sqlSel = $@"
SELECT * FROM wxsfcfg WHERE branch_type != 'HQ' AND shop_id = @{nameof(shop_id)}  AND {nameof(auth_code)}=@{nameof(auth_code)}
";
            var parms = new[] {
                new SQLiteParameter($"@{nameof(shop_id)}", shop_id),
                new SQLiteParameter($"@{nameof(auth_code)}", auth_code)
            };
            var dt = _posItemHelper.GetData(sqlSel, parms);
            return dt;
        }

        /// <summary>
        /// 通过是否注册过单连独立版信息，获得注册的产品类型
        /// </summary>
        /// <returns></returns>
        public string GetProdTypeFromSingleChainLimited(string shop_id, string auth_code)
        {
            // Only rows with prod_mode '1' are searched; the result is null when no row matches or
            // the value returned is not a string.
            var sqlSel = $@"
SELECT evmetor_prod_type FROM wxsfcfg WHERE prod_mode = '1' AND shop_id = @{nameof(shop_id)} AND {nameof(auth_code)}=@{nameof(auth_code)}
";
            var parms = new[] {
                new SQLiteParameter($"@{nameof(shop_id)}", shop_id),
                new SQLiteParameter($"@{nameof(auth_code)}", auth_code)
            };
            object prodObj = _posItemHelper.GetSingle(sqlSel, parms);
            return prodObj as string;
        }

    }
}
