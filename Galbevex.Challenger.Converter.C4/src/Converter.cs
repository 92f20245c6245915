/*
 * Runs the export in a fixed order. Users are loaded first, and cards become credentials tied to
 * those users. Supported panels then become a device and access network that grants access to the
 * same user objects. Finally the adjusted persons, credentials, devices, access levels and
 * calendars are gathered into one container. Every step shares the person dictionary, so
 * credential and access assignment must run before persons are adjusted and listed.
 */
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.C4.Extensions;
using Galbevex.Challenger.Converter.C4.Intermediate;
using Galbevex.Challenger.Converter.C4.Models;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4
{
	public class Converter
	{
		/// <summary>
		///   Exports DGP devices, access levels, calendars, credentials, and persons.
		/// </summary>
		/// <returns>A container holding the exported data.</returns>
		/// <remarks>
		/// Due to the graph-nature of the data, as users have access to areas; and readers, doors, and lifts have access to users,
		/// casting a reverse cast isn't possible.
		/// </remarks>
		public static JsonDataContainer Export(ChallengerDb challengerDb)
		{
			var userRepository = new UserRepository(challengerDb);
			var credentialRepository = CredentialConverter.GetCredentialRepository(challengerDb.SystemModel.Cards, userRepository.RootCompany.Id.ToString());
			credentialRepository.AssignUsers(userRepository.PersonDictionary);
			var securityNetworkContainer = GetSecurityNetworkContainer(challengerDb.SystemModel.Panels);
			securityNetworkContainer.AssignAccessToUsers(userRepository.PersonDictionary.Values);
			// Regions are always exported as an empty list.
			return new JsonDataContainer
			{
				Persons = userRepository.Persons.AdjustPersons(credentialRepository).ToList(),
				Credentials = credentialRepository.GetCredentialDatas().ToList(),
				Devices = securityNetworkContainer.GetAllDevices().ToList(),
				AccessLevels = securityNetworkContainer.GetAllAccessLevels().ToList(),
				Calendars = securityNetworkContainer.GetAllCalendars().ToList(),
				Regions = new List<RegionData>()
			};
		}

		private static SecurityNetworkContainer GetSecurityNetworkContainer(
			IList<Galbevex.Challenger.Models.PanelContext> panelContexts)
		{
			var c4PanelContexts = GetAllC4PanelContexts(panelContexts);

			// ToDictionary throws on a repeated panel address or a repeated access level panel id,
			// so each supported panel must have unique ones.
			return new SecurityNetworkContainer
			{
				PanelContexts = c4PanelContexts.ToDictionary(p => p.PanelAddress),
				AccessLevelRepositories = c4PanelContexts.Select(p => p.AccessLevelRepo).ToDictionary(x => x.PanelId)
			};
		}

		private static IList<PanelContext> GetAllC4PanelContexts(
			IList<Galbevex.Challenger.Models.PanelContext> panelContexts)
		{
			var panelContextsToBeExported =
				panelContexts.Where(p => Configuration.SupportedControllers(p.NodeType));

			// ToList converts each panel once, so both dictionaries above hold the same context
			// objects instead of two separate conversions.
			return panelContextsToBeExported.Select(panelContext => panelContext.GetC4PanelContext()).ToList();
		}
	}
}
