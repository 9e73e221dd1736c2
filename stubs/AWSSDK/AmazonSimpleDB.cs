// Stand-in for the AWS SDK for .NET and the Amazon SimpleDB service, which can't be had here: only what SqlToSdb
// calls. A domain is the text file <domain>.txt in the folder that SIMPLEDB_DIR names (default: SimpleDB in the
// current directory), one line "item<TAB>name<TAB>value" for each value of an item's attribute.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Amazon.SimpleDB.Model;

namespace Amazon.SimpleDB
{
	public interface AmazonSimpleDB
	{
		void CreateDomain(CreateDomainRequest request);
		void PutAttributes(PutAttributesRequest request);
	}

	public static class AWSClientFactory
	{
		/// <summary>
		/// Both keys are ignored in this stub; the AWS SDK client signs every request with them.
		/// </summary>
		public static AmazonSimpleDB CreateAmazonSimpleDBClient(string awsAccessKey, string awsSecretAccessKey)
		{
			return new AmazonSimpleDBClient();
		}
	}

	class AmazonSimpleDBClient : AmazonSimpleDB
	{
		readonly string folder = Environment.GetEnvironmentVariable("SIMPLEDB_DIR") ?? "SimpleDB";

		string DomainFile(string domainName)
		{
			return Path.Combine(folder, domainName + ".txt");
		}

		public void CreateDomain(CreateDomainRequest request)
		{
			string file = DomainFile(request.DomainName);
			Directory.CreateDirectory(folder);
			if (!File.Exists(file))
				File.WriteAllText(file, "");
		}

		public void PutAttributes(PutAttributesRequest request)
		{
			string file = DomainFile(request.DomainName);
			List<string> lines = File.ReadAllLines(file).ToList();
			foreach (ReplaceableAttribute attribute in request.Attribute)
			{
				string prefix = request.ItemName + "\t" + attribute.Name + "\t";
				if (attribute.Replace)
					lines.RemoveAll(l => l.StartsWith(prefix));
				if (!lines.Contains(prefix + attribute.Value))
					lines.Add(prefix + attribute.Value);
			}
			File.WriteAllLines(file, lines);
		}
	}
}

namespace Amazon.SimpleDB.Model
{
	public class CreateDomainRequest
	{
		public string DomainName;

		public CreateDomainRequest WithDomainName(string domainName)
		{
			DomainName = domainName;
			return this;
		}
	}

	public class PutAttributesRequest
	{
		public string DomainName;
		public string ItemName;
		public List<ReplaceableAttribute> Attribute = new List<ReplaceableAttribute>();

		public PutAttributesRequest WithDomainName(string domainName)
		{
			DomainName = domainName;
			return this;
		}

		public PutAttributesRequest WithItemName(string itemName)
		{
			ItemName = itemName;
			return this;
		}
	}

	public class ReplaceableAttribute
	{
		public string Name;
		public string Value;
		public bool Replace;

		public ReplaceableAttribute WithName(string name)
		{
			Name = name;
			return this;
		}

		public ReplaceableAttribute WithValue(string value)
		{
			Value = value;
			return this;
		}

		public ReplaceableAttribute WithReplace(bool replace)
		{
			Replace = replace;
			return this;
		}
	}
}
