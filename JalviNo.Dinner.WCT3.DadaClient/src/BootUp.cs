/*
 * Provides a COM interop entry point (ClassInterfaceType.None, so callers reach it only through
 * IBootUp) whose methods all forward to one shared Form1 instance. Each method first recreates the
 * form if it was never created or has been disposed, so callers may invoke the methods in any
 * order. Init hands the mobile number to the form only when one is given. RegShop shows the form
 * modally and then returns its Data. The fee query, send and status methods return the form's
 * string results directly, and any exception is rethrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using JalviNo.Dinner.WCT3.DadaClient.model;

namespace JalviNo.Dinner.WCT3.DadaClient
{
    [ClassInterface(ClassInterfaceType.None)]
    public class BootUp : IBootUp
    {
        /// <summary>
        /// Static, so one form is shared by every BootUp instance and persists between calls.
        /// </summary>
        public static Form1 form;

        public void Init(string mobile)
        {
            try
            {
                // A form that is missing or disposed cannot be used, so a fresh one is created in
                // its place.
                if (form == null || form.IsDisposed)
                {
                    form = new Form1();
                }
                // A null or empty mobile still creates the form but skips InIt.
                if (!string.IsNullOrEmpty(mobile))
                {
                    form.InIt(mobile);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 注册商户
        /// </summary>
        /// <returns></returns>
        public string RegShop()
        {
            try
            {
                if (form == null || form.IsDisposed)
                {
                    form = new Form1();
                }
                if (form.Parent != null)
                    form.StartPosition = FormStartPosition.CenterParent;
                else
                    form.StartPosition = FormStartPosition.CenterScreen;
                // Blocks until the user closes the dialog, so Data is read only after registration
                // finishes.
                form.ShowDialog();

                return form.Data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 查询发送配送单费用
        /// </summary>
        public string QueryDeliverFee(string receiver_phone, string receiver_name, string receiver_address, string receiver_lat, string receiver_lng, string cargo_price, string origin_id)
        {
            try
            {
                if (form == null || form.IsDisposed)
                {
                    form = new Form1();
                }
                return form.QueryDeliverFee(receiver_phone, receiver_name, receiver_address, receiver_lat, receiver_lng, cargo_price, origin_id);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 发送配送单
        /// </summary>
        /// <returns></returns>
        public string AddAfterQuery(string deliveryNo)
        {
            try
            {
                if (form == null || form.IsDisposed)
                {
                    form = new Form1();
                }
                return form.AddAfterQuery(deliveryNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <returns></returns>
        public string OrderStatusQuery(string order_id)
        {
            try
            {
                if (form == null || form.IsDisposed)
                {
                    form = new Form1();
                }
                return form.OrderStatusQuery(order_id);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
