using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace BuildManagerConsole
{
    /// <summary>
    /// Holds every product found in the product list XML, grouped by platform through each entry's
    /// Platform value.
    /// </summary>
    class ProductList
    {
        internal List<ProductInfo> products;

        public ProductList()
        {
            //To Get the List of Product from Product list xml
            products = GetProductList();
        }
        /// <summary>
        /// Never throws; on any load or parse error the failure is logged and the products read so
        /// far are returned, possibly an empty list.
        /// </summary>
        private List<ProductInfo> GetProductList()
        {
            string productname = string.Empty;
            string depedency = string.Empty;
            string platform = string.Empty;
            List<ProductInfo> Infoproduct = new List<ProductInfo>();
            try
            {
                Application clsApp = new Application();
                XmlDocument documentProductList = new XmlDocument();
                // The studio path is joined directly, so it must end with a separator for this
                // file path to resolve.
                documentProductList.Load(clsApp.StudioPath() + @"Utilities\Build Manager\Productlist.xml");
                if (documentProductList != null)
                {
                    XmlNodeList nodes = documentProductList.SelectNodes("//Products");
                    foreach (XmlNode node in nodes)
                    {
                        // Each child element name under Products is taken as the platform name.
                        foreach (XmlNode _node1 in node.ChildNodes)
                        {
                            platform = _node1.Name;
                            foreach (XmlNode _node in _node1.ChildNodes)
                            {
                                // The reader starts before the node, so one Read positions it on
                                // the element so its attributes can be read.
                                XmlNodeReader reader = new XmlNodeReader(_node);
                                reader.Read();
                                // A missing Name or dependency attribute gives null, which is
                                // stored as is.
                                productname = reader.GetAttribute("Name");
                                depedency = reader.GetAttribute("dependency");
                                reader.Close();
                                Infoproduct.Add(new ProductInfo(platform, productname, depedency));
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // The log path is relative, so it lands in the current working directory.
                if (File.Exists("BuildManager.log"))
                {
                    File.AppendAllText("BuildManager.log", "\r\n" + "\r\nDate Time : " + DateTime.Now.ToString() + "\r\n" + "\r\nError Details : " + Ex.Message.ToString() + "\r\n" + "\r\n" + (new string('*', 65)));
                }
                else
                {
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n" + "\r\nError Details : " + Ex.Message.ToString() + "\r\n" + "\r\n" + (new string('*', 65)));
                }
            }
            return Infoproduct;
        }

    }
}
