namespace SyMenu.Plugin.PAF.Helper
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Xml.Linq;

	using SyMenu.Plugin.Resources.V01.Helpers;

	using SyMenu.Plugin.PAF.WebServicePAF;

	public static class PAFProgramsRemoteHelper
	{
		/// <summary>
		/// Catalogue address; the environment variable SYMENU_PAF_CATALOGUE_URL replaces it, e.g. with
		/// a local stand-in.
		/// </summary>
		private const string CatalogueUrl = "http://www.launcher-support.example/WebServicePAF/PafPrograms.xml";

		/// <summary>
		/// Reads the catalogue, an XML list of
		/// &lt;program name="" version="" size="" url=""/&gt; elements.
		/// </summary>
		/// <returns>The programs available, or null when the catalogue cannot be read</returns>
		public static List<PafProgramSF> GetUpdatedProgramList()
		{
			try
			{
				string url = Environment.GetEnvironmentVariable("SYMENU_PAF_CATALOGUE_URL");

				if (string.IsNullOrEmpty(url))
				{
					url = CatalogueUrl;
				}

				using (WebClient webClient = new WebClient())
				{
					webClient.Proxy = SyMenuServicesHelper.GetProxy(url);

					XDocument catalogue = XDocument.Parse(webClient.DownloadString(url));
					List<PafProgramSF> programs = new List<PafProgramSF>();

					foreach (XElement program in catalogue.Root.Elements("program"))
					{
						programs.Add(new PafProgramSF
						{
							Name = (string)program.Attribute("name"),
							Version = (string)program.Attribute("version"),
							Size = (string)program.Attribute("size"),
							DownloadUrlProgram = new Uri(new Uri(url), (string)program.Attribute("url")).AbsoluteUri
						});
					}

					return programs;
				}
			}
			catch
			{
				return null;
			}
		}
	}
}
