/*
 * Common base for stored entities: integer id, insert and update timestamps, and an active flag.
 */
using System;

namespace BranoZa.Models
{
    public class BaseTables
    {
        public BaseTables()
        {
            // Both stamps take local time at construction. isActive stays false by default.
            this.insertDateTime = DateTime.Now;
            this.updateDateTime = DateTime.Now;
        }
        public int id { get; set; }
        public DateTime insertDateTime { get; set; }
        public DateTime updateDateTime { get; set; }
        public bool isActive { get; set; }
    }
}
