/*
 * Holds a mobile number, an optional end time, a required current time and an IsReg flag.
 */
using System;

namespace BranoZa.Models.Login
{
    public class RetLoginRegisterWithMobileForApp
    {
        public string Mobile { get; set; }
        public DateTime? TimeEnd { get; set; }
        public DateTime Now { get; set; }
        public bool IsReg { get; set; }
    }
}
