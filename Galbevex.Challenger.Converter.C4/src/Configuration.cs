/*
 * Decides which panels get exported: a node type passes only if it is 16, 17, 19 or 21.
 */
using System;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4
{
	internal static class Configuration
	{
		internal static bool SupportedControllers(int nodeType)
		{
			var nodeTypes = new[]
			{
				16,
				17,
				19,
				21
			};

			return Array.Exists(nodeTypes, n => n == nodeType);
		}
	}
}
