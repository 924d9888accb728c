/*
 * Abstract base for stored entities that records who added them and when. Each new instance starts
 * with the current local time and "System", and the last-edit fields start unset.
 */
using System;

namespace PetaPoco.Framework.DomainModel
{
    public abstract class BaseEntity:BaseObject
    {

        /// <summary>添加时间
        /// 
        /// </summary>
        public DateTime AddTime { get; set; }

        /// <summary>
        /// 添加人
        /// </summary>
        public string AddName { get; set; }

        /// <summary>最后编辑时间
        /// 
        /// </summary>
        public DateTime? LastEditTime { get; set; }

        /// <summary>
        /// 最后编辑人
        /// </summary>
        public string LastEditName { get; set; }

        protected BaseEntity()
        {
            this.AddTime = DateTime.Now;
            this.AddName = "System";
        }
    }
}
