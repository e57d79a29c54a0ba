/*
 * Wraps one enum value and derives its description text and integer value from it through
 * AppUtility on every read.
 */
using BranoZa.Library;
using System;

namespace BranoZa.Models.MyModels
{
    public class MyEnumModel<T> where T : Enum
    {
        public T MyEnum { get; set; }
        public string MyEnumDescription => AppUtility.GetEnumDescription(MyEnum);
        public int MyEnumId => AppUtility.GetEnumValue<T>(MyEnum);
    }
}
