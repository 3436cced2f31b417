/*
 * Holds one reservable service as plain get/set properties with no checks: its id, name, slot
 * length, visitor cap, whether times are custom, its bookable time slots and the form fields a
 * booking asks for. Nothing is computed or validated here, so every list may be null and every
 * number may be zero.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    /// <summary>
    /// A reservable service.
    /// </summary>
    public class ReserveProductData
    {
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        private string reserveName;

        public string ReserveName
        {
            get { return reserveName; }
            set { reserveName = value; }
        }

        /// <summary>
        /// Stays zero until set, and the type itself never rejects a zero or negative length.
        /// </summary>
        private int duration;

        /// <summary>
        /// 分钟
        /// </summary>
        public int Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        private int consumePersonNum;

        /// <summary>
        /// 到店人数上限, 0 不限
        /// </summary>
        public int ConsumePersonNum
        {
            get { return consumePersonNum; }
            set { consumePersonNum = value; }
        }

        private int isCustom;

        /// <summary>
        /// 1 自定义预约时间
        /// </summary>
        public int IsCustom
        {
            get { return isCustom; }
            set { isCustom = value; }
        }

        /// <summary>
        /// Null until assigned, like ReserveFormSetting below, so readers must check before
        /// iterating.
        /// </summary>
        private List<ReserveProductTimeData> orderTimer;

        public List<ReserveProductTimeData> OrderTimer
        {
            get { return orderTimer; }
            set { orderTimer = value; }
        }

        private List<FormData> reserveFormSetting;

        public List<FormData> ReserveFormSetting
        {
            get { return reserveFormSetting; }
            set { reserveFormSetting = value; }
        }
    }
}
