/*
 * Builds the product list when a ProductList is created by reading Productlist.xml under the path
 * from Application.StudioPath(). Each child of a Products element is treated as a platform, and
 * each node beneath it becomes one ProductInfo carrying that platform's element name plus the
 * node's Name and dependency attributes. A load or parse failure is logged to BuildManager.log,
 * and the list keeps whatever entries were read before the error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace BuildManagerConsole
{
    class ProductList
    {
        internal List<ProductInfo> products;

        public ProductList()
        {
            //To Get the List of Product from Product list xml
            products = GetProductList();
        }
        private List<ProductInfo> GetProductList()
        {
            string productname = string.Empty;
            string dependency = string.Empty;
            string platform = string.Empty;
            List<ProductInfo> productInfos = new List<ProductInfo>();
            try
            {
                Application application = new Application();
                XmlDocument documentProductList = new XmlDocument();
                // StudioPath() is joined by plain concatenation, so it must end with a path
                // separator for this path to resolve.
                documentProductList.Load(application.StudioPath() + @"Utilities\Build Manager\Productlist.xml");
                if (documentProductList != null)
                {
                    XmlNodeList nodes = documentProductList.SelectNodes("//Products");
                    foreach (XmlNode node in nodes)
                    {
                        foreach (XmlNode platformNode in node.ChildNodes)
                        {
                            platform = platformNode.Name;
                            foreach (XmlNode productNode in platformNode.ChildNodes)
                            {
                                // One Read positions the reader on the product node so
                                // GetAttribute reads its attributes; for example, a node with
                                // Name="PDM" and dependency="" under an Engineering element gives
                                // platform Engineering, name PDM and an empty dependency.
                                XmlNodeReader reader = new XmlNodeReader(productNode);
                                reader.Read();
                                productname = reader.GetAttribute("Name");
                                dependency = reader.GetAttribute("dependency");
                                reader.Close();
                                productInfos.Add(new ProductInfo(platform, productname, dependency));
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                if (File.Exists("BuildManager.log"))
                {
                    File.AppendAllText("BuildManager.log", "\r\n" + "\r\nDate Time : " + DateTime.Now.ToString() + "\r\n" + "\r\nError Details : " + Ex.Message + "\r\n" + "\r\n" + (new string('*', 65)));
                }
                else
                {
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n" + "\r\nError Details : " + Ex.Message + "\r\n" + "\r\n" + (new string('*', 65)));
                }
            }
            // Even after an error, the method returns the partly filled list rather than null.
            return productInfos;
        }

    }
}
