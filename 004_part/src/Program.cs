/*
 * Runs four console demos of the .NET XML APIs in order, pausing for a keypress after each. The
 * first two build and edit in-memory trees with XmlDocument. The third adds a declaration and an
 * attribute, saves the document to products.txt and reloads it. The fourth rewrites that same file
 * with XmlWriter and streams it back with XmlReader, so it overwrites what demo3 saved.
 */
using System;
using System.IO;
using System.Xml;

public class Sample
{
	public static void Main()
	{
		demo1();
		Console.Write("\n\n--------------------------------\nPress any key");
		Console.ReadKey();

		demo2();
		Console.Write("\n\n--------------------------------\nPress any key");
		Console.ReadKey();

		demo3();
		Console.Write("\n\n--------------------------------\nPress any key");
		Console.ReadKey();

		demo4();
		Console.Write("\n\n======================================\nPress any key");
		Console.ReadKey();
	}

	private static void demo1() {
		XmlDocument doc = new XmlDocument();
		
		// create new root
		XmlElement bookList = doc.CreateElement("books");
		// A document may hold only one element child, so this becomes the root, and appending a
		// second element directly to doc would throw.
		doc.AppendChild(bookList);
		
		// create new book (child for root)
		XmlElement book = doc.CreateElement("book");
		bookList.AppendChild(book);
		
		// create title for book
		XmlElement title = doc.CreateElement("title");
		title.AppendChild(doc.CreateTextNode("Demo 1"));
		book.AppendChild(title);
		
		// create author for book
		XmlElement author = doc.CreateElement("author");
		author.AppendChild(doc.CreateTextNode("myAuthor"));
		book.AppendChild(author);
		
		// create price for book
		XmlElement price = doc.CreateElement("price");
		price.AppendChild(doc.CreateTextNode("10.0"));
		book.AppendChild(price);

		// OuterXml has no indentation, so the tree prints on one line, e.g.
		// <books><book><title>Demo 1</title>...</book></books>.
		Console.WriteLine(doc.OuterXml);
		Console.WriteLine();
	}

	private static void demo2() {
		XmlDocument doc = new XmlDocument();
		// With PreserveWhitespace left false, the whitespace-only text between these tags is
		// dropped on load, so the spaces do not appear in the output.
		doc.LoadXml("<book>" + "  <title>Demo 2</title>" + "  <price>5.95</price>" + "</book>");

		// create a new element node
		XmlNode pages = doc.CreateNode(XmlNodeType.Element, "pages", "");
		// Setting InnerText replaces any children with a single text node.
		pages.InnerText = "290";

		// get root element and add new element to it 
		XmlElement root = doc.DocumentElement;
		// AppendChild adds the node last, so pages appears after price.
		root.AppendChild(pages);

		Console.WriteLine(doc.OuterXml);
		Console.WriteLine();

		// Modify first element with given name
		XmlNodeList nodeList = doc.GetElementsByTagName("price");
		// Matches come in document order, and index 0 is the only price here, changing 5.95 to
		// 125.05. With no match, the indexer yields null and this line throws.
		nodeList[0].InnerText = "125.05";

		Console.WriteLine(doc.OuterXml);
		Console.WriteLine();
	}

	private static void demo3() {
		XmlDocument doc = new XmlDocument();
		// XML declaration
		XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
		// The declaration is appended before the root so that it is written first.
		doc.AppendChild(docNode);

		//Root
		XmlNode productsNode = doc.CreateElement("products");
		doc.AppendChild(productsNode);

		//Node + Attributes
		XmlNode productNode = doc.CreateElement("product");
		XmlAttribute productsAttribute = doc.CreateAttribute("id");
		productsAttribute.Value = "1001";
		productNode.Attributes.Append(productsAttribute);
		productsNode.AppendChild(productNode);

		//Node + Text
		XmlNode productName = doc.CreateElement("productName");
		productName.AppendChild(doc.CreateTextNode("Gourmet Coffee / Ну дуже файна кава "));
		productNode.AppendChild(productName);

		//And once more
		XmlNode productPrice = doc.CreateElement("productPrice");
		productPrice.AppendChild(doc.CreateTextNode("0.99"));
		productNode.AppendChild(productPrice);

		// Save data to the console
		doc.Save(Console.Out);
		Console.WriteLine("\n-----------------------------------------------\n\n\n");

		// Save data to the file
		doc.Save("products.txt");

		// Read the file and display it.
		XmlDocument doc2 = new XmlDocument();
		// With a null resolver, no external DTDs or entities are fetched while loading.
		doc2.XmlResolver = null;
		doc2.Load("products.txt");
		doc2.Save(Console.Out);

		// Navigate
		XmlNode root = doc.DocumentElement;
		XmlNodeList nodes = root.ChildNodes;
		XmlNode node = nodes.Item(0);

		Console.WriteLine("\n-----------------------------------------------\n\n\n");
	}

	private static void demo4() {		
		FileStream fs = new FileStream("products.txt", FileMode.Create);

		// create an XmlWriter instance
		using (XmlWriter writer = XmlWriter.Create(fs)) {
			writer.WriteStartDocument();

			writer.WriteStartElement("products");
			writer.WriteStartElement("product");
			writer.WriteAttributeString("id", "1001");
			writer.WriteElementString("productName", "Coffee");
			writer.WriteElementString("productPrice", "0.99");
			// This closes only product, and WriteEndDocument then closes the still-open products
			// element.
			writer.WriteEndElement();

			writer.WriteEndDocument();
		}

		// XmlWriter.Create does not close a passed stream by default, so it is released here
		// before the file is reopened.
		fs.Close();

		// Read the file and display it node by node.
		fs = new FileStream("products.txt", FileMode.Open);

		using (XmlReader reader = XmlReader.Create(fs)) {
			// Read visits every node in document order, including the declaration and end tags,
			// but only elements and text are printed.
			while (reader.Read()) {
				// Node
				if (reader.NodeType == XmlNodeType.Element) {
					Console.WriteLine();
					Console.WriteLine("<" + reader.Name + ">");

					// Attribute
					if (reader.HasAttributes) {
						for (int i = 0; i < reader.AttributeCount; i++) {
							// GetAttribute(i) returns just the value, so this prints 1001 without
							// the name id.
							Console.WriteLine("\tATTRIBUTE: " + reader.GetAttribute(i));
						}
					}
				}

				// Value
				if (reader.NodeType == XmlNodeType.Text) {
					Console.WriteLine("\tVALUE: " + reader.Value);
				}
			}
		}

		fs.Close();
	}
}
