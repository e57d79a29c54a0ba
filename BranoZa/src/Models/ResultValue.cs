/*
 * Result envelope in two forms, with ReturnData as object or as T. Each form carries a status
 * flag, a message string and a list of keyed messages.
 */
using System.Collections.Generic;

namespace BranoZa.Models
{
    public class ResultValue
    {
        public bool Status { get; set; }
        public string Messages { get; set; }
        public List<ResultMessage> ResultMessages { get; set; }
        public object ReturnData { get; set; }
    }

    public class ResultValue<T>
    {
        public bool Status { get; set; }
        public string Messages { get; set; }
        public List<ResultMessage> ResultMessages { get; set; }
        public T ReturnData { get; set; }
    }

    public class ResultMessage
    {
        public string Key { get; set; }
        public string Message { get; set; }
        public ResultMessageStatus Status { get; set; }
        /// <summary>
        /// Color is a string, not a color type, so its format is up to whoever sets it.
        /// </summary>
        public string Color { get; set; }
    }
}
