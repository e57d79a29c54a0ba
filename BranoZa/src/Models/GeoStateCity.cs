/*
 * States and cities form a one-to-many pair. A State lists its Cities, and each City points back
 * through StateId and State and also lists its Users.
 */
using System.Collections.Generic;

namespace BranoZa.Models
{
    public class State : BaseTables
    {
        public string Name { get; set; }

        //Navigasiyon
        public virtual IList<City> Cities { get; set; }
    }

    public class City : BaseTables
    {
        public string Name { get; set; }

        public int StateId { get; set; }

        public State State { get; set; }

        /// <summary>
        /// Each delivery flag is independent, so a City can enable any mix of them.
        /// </summary>
        public bool Express { get; set; }

        public bool Post { get; set; }

        public bool Quick { get; set; }

        public bool Normal { get; set; }

        public bool CashOnDelivery { get; set; }

        //Navigasiyon
        public virtual IList<User> Users { get; set; }
    }
}
