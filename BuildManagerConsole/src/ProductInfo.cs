/*
 * Holds one product entry as three strings: the platform it belongs to, its name and its
 * dependency, all set by the constructor and exposed through read-write properties. Any exception
 * raised during construction is written to the console and to BuildManager.log in the working
 * directory.
 */
using System;
using System.IO;

namespace BuildManagerConsole
{
    class ProductInfo
    {
        /// <summary>
        /// Product Name as "PDM"
        /// </summary>
        string _productname;
        /// <summary>
        ///  Dependecy Of Product name as "" for "PDM"
        /// </summary>
        string _dependency;
        /// <summary>
        /// Ex. "Engineering"
        /// </summary>
        string _platform;
        /// <summary>
        /// ProductName
        /// </summary>
        internal string ProductName
        {
            get
            {
                return _productname;
            }
            set
            {
                _productname = value;
            }
        }
        /// <summary>
        /// Dependency Name 
        /// </summary>
        internal string Dependency
        {
            get
            {
                return _dependency;
            }
            set
            {
                _dependency = value;
            }
        }
        /// <summary>
        /// Platform Name like Engg
        /// </summary>
       internal string Platform
        {
            get
            {
                return _platform;
            }
            set
            {
                _platform = value;
            }
        }
       /// <summary>
       /// Arguments go straight into the properties without checks, so null or empty values are
       /// stored as given; ProductList passes the platform element's name and the Name and
       /// dependency attributes, which are null when an attribute is absent.
       /// </summary>
       internal ProductInfo(string platform,string productName, string dependency)
       {
           try
           {
               //Assign  the Platfrom,Product Name ,Dependency of Particual Product
               Platform = platform;
               ProductName = productName;
               Dependency = dependency;
           }
           catch (Exception Ex)
           {
               Console.WriteLine(Ex.ToString());
               // The log file is created on the first error and appended to afterwards; each entry
               // records the time, the exception message (not the stack trace) and a line of 65
               // asterisks as a separator.
               if (File.Exists("BuildManager.log"))
               {
                   File.AppendAllText("BuildManager.log", "\r\n" + "\r\nDate Time : " + DateTime.Now.ToString() + "\r\n" + "\r\nError Details : " + Ex.Message + "\r\n" + "\r\n" + (new string('*', 65)));
               }
               else
               {
                   File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n" + "\r\nError Details : " + Ex.Message + "\r\n" + "\r\n" + (new string('*', 65)));
               }
           }
       }
    }
}
