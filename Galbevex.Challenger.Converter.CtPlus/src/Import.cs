/*
 * Turns JSON text into a SystemDb in one pass: the text is read into a JObject, wrapped in a
 * CtSystemWorkspace that exposes its sections, and each section goes to a static parser that fills
 * one property of the model. Device sections are arrays of single-property objects whose property
 * name picks the parser. Records inside them are sequences of tagged properties, such as
 * "tc_basedevice", that land in typed slots, or are found by a recursive JSONPath search. Each
 * value is converted by writing the token back to JSON text and deserialising that text into the
 * model type, and no state is kept between calls.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Galbevex.Challenger.Models.CtPlus;
using Formatting = Newtonsoft.Json.Formatting;
using TimeZone = Galbevex.Challenger.Models.CtPlus.TimeZone;

namespace Galbevex.Challenger.Converter.CtPlus
{
    /// <summary>
    /// Has no instance state, so FromCtSystem can be called directly and concurrently on separate
    /// readers; every other member is a private helper that FromCtSystem reaches.
    /// </summary>
    public class Import
    {
        /// <summary>
        /// Maps the integer "accesstype" field of a "tc_useraccessmap" record to the user access
        /// map it fills; a value with no listed member, such as 2, matches no case in ParseUsers
        /// and the record is dropped.
        /// </summary>
        enum AccessType
        {
            AlarmGroup = 1,
            FloorGroup = 3,
            DoorGroup = 4
        }

        /// <summary>
        /// Reads the reader to the end of the first JSON value and returns the finished model; a
        /// parse error, or a root that is not an object, throws and no partial model is returned.
        /// </summary>
        public static SystemDb FromCtSystem(TextReader textReader)
        {
            return ParseCtSystem(ConvertToJObject(textReader));
        }

        static JObject ConvertToJObject(TextReader textReader)
        {
            try
            {
                var jsonReader = new JsonTextReader(textReader);
                // ReadFrom returns the first complete token; the cast throws InvalidCastException
                // when that token is an array or a primitive, so the document root must be a JSON
                // object.
                return (JObject) JToken.ReadFrom(jsonReader);
            }
            catch (Exception )
            {
                throw;
            }
            
        }

        /// <summary>
        /// Keeps JSON reading apart from model building: CtSystemWorkspace.Create pulls the named
        /// sections out of the root object, and the overload below turns them into the model.
        /// </summary>
        static SystemDb ParseCtSystem(JObject systemAsJObject)
        {
            var ctSystemWorkspace = CtSystemWorkspace.Create(systemAsJObject);
            return ParseCtSystem(ctSystemWorkspace);
        }

        static SystemDb ParseCtSystem(CtSystemWorkspace ctSystemWorkspace)
        {

            // The initialisers run top to bottom, and an exception in any section parser aborts
            // the whole SystemDb, so one malformed section leaves no result at all.
            return new SystemDb
            {
                Name = ctSystemWorkspace.SystemName,
                SystemInfo = ParseSystemInfo(ctSystemWorkspace.SystemSettings),
                DeviceConfigurations = ParseDeviceConfigurations(ctSystemWorkspace.DeviceSettings),
                Users = ParseUsers(ctSystemWorkspace.Users),
                Cards = ParseCards(ctSystemWorkspace.Cards),
                Departments= ParseDepartments(ctSystemWorkspace.Departments)
            };
        }

        static SystemInfo ParseSystemInfo(JToken systemInfo)
        {
            // Writing the token back to text and deserialising it applies the SystemInfo type's
            // own JSON mapping; the same round trip is used for every typed value in this class.
            return JsonConvert.DeserializeObject<SystemInfo>(systemInfo.ToString());
        }

        static IList<DeviceConfiguration> ParseDeviceConfigurations(IEnumerable<JArray> ctDeviceConfigs)
        {
            // Produces one DeviceConfiguration per array, in input order, so index n of the result
            // belongs to the nth device array.
            return ctDeviceConfigs.Select(ParseDeviceConfiguration).ToList();
        }

        static DeviceConfiguration ParseDeviceConfiguration(JArray deviceInfo)
        {
            var deviceConfiguration = new DeviceConfiguration();
            foreach (var deviceData in deviceInfo)
            {
                // For an object element, First is its first property, and only that property is
                // read: a second key in the same object is ignored. An element whose first child
                // is not a property, such as a nested array, is skipped.
                if (deviceData.First is not JProperty section)
                    continue;
                // The property name picks the section parser, and the value is cast to JArray,
                // which throws InvalidCastException if the section is not an array. An unknown
                // name leaves its section at the DeviceConfiguration default, and a repeated name
                // lets the later section overwrite the earlier one.
                switch (section.Name)
                {
                    case "areas":
                        deviceConfiguration.Areas = ParseAreas((JArray)section.Value);
                        break;
                    case "inputs":
                        deviceConfiguration.Inputs = ParseInputs((JArray)section.Value);
                        break;
                    case "rases":
                        deviceConfiguration.Rases = ParseRases((JArray)section.Value);
                        break;
                    case "dgps":
                        deviceConfiguration.Dgps = ParseDgps((JArray)section.Value);
                        break;
                    case "relays":
                        deviceConfiguration.Relays = ParseRelays((JArray)section.Value);
                        break;
                    case "macros":
                        deviceConfiguration.Macros = ParseMacros((JArray)section.Value);
                        break;
                    case "doors":
                        deviceConfiguration.Doors = ParseDoors((JArray)section.Value);
                        break;
                    case "floors":
                        deviceConfiguration.Floors = ParseFloors((JArray)section.Value);
                        break;
                    case "lifts":
                        deviceConfiguration.Lifts = ParseLifts((JArray)section.Value);
                        break;
                    case "lift floors":
                        deviceConfiguration.LiftFloors = ParseLiftFloors((JArray) section.Value);
                        break;
                    case "area groups":
                        deviceConfiguration.AreaGroups = ParseAreaGroups((JArray)section.Value);
                        break;
                    case "door groups":
                        deviceConfiguration.DoorGroups = ParseDoorGroups((JArray)section.Value);
                        break;
                    case "floor groups":
                        deviceConfiguration.FloorGroups = ParseFloorGroups((JArray)section.Value);
                        break;
                    case "alarm groups":
                        deviceConfiguration.AlarmGroups = ParseAlarmGroups((JArray)section.Value);
                        break;
                    case "panel time zones":
                        deviceConfiguration.Timezones = ParseTimeZones((JArray)section.Value);
                        break;
                    case "panel":
                        deviceConfiguration.Panel = ParsePanel((JArray)section.Value);
                        break;
                    case "holidays":
                        deviceConfiguration.Holidays = ParseHolidays((JArray) section.Value);
                        break;
                    case "holiday types":
                        deviceConfiguration.HolidayTypes = ParseHolidayTypes((JArray) section.Value);
                        break;
                    case "standard lifts":
                        deviceConfiguration.StandardLifts= ParseStandardLifts((JArray) section.Value);
                        break;
                    case "comm devices":
                        deviceConfiguration.CommDevices= ParseCommDevices((JArray) section.Value);
                        break;
                    case "comm paths":
                        deviceConfiguration.CommPaths= ParseCommPaths((JArray) section.Value);
                        break;
                    case "text words":
                        deviceConfiguration.TextWords= ParseTextWords((JArray) section.Value);
                        break;
                    case "area links":
                        deviceConfiguration.AreaLinks= ParseAreaLinks((JArray) section.Value);
                        break;
                    case "user categories":
                        deviceConfiguration.UserCategories= ParseUserCategories((JArray) section.Value);
                        break;
                    case "azones":
                        deviceConfiguration.AutomationZones= ParseAutomationZones((JArray) section.Value);
                        break;
                    case "nac regions":
                        deviceConfiguration.NacRegions= ParseNacRegions((JArray) section.Value);
                        break;

                }
            }
            return deviceConfiguration;
        }

        static IList<User> ParseUsers(JArray allUserData)
        {
            var users = new List<User>();

            foreach (var userData in allUserData)
            {
                // The three group lists are created up front because a user may carry many
                // "tc_alarmgroup", "tc_doorgroup" or "tc_floorgroup" entries, each appended in
                // order. The single-valued tags simply overwrite, so the last one of each wins.
                var user = new User
                {
                    DoorGroups = new List<User.DoorGroup>(),
                    AlarmGroups = new List<User.AlarmGroup>(),
                    FloorGroups = new List<User.FloorGroup>()
                };
                // Accepts both record shapes. If the record is an array of objects, each object is
                // replaced by its first property; if the record is itself an object, its children
                // are already properties and pass through. Tokens that are neither, such as a
                // nested array, are filtered out by OfType.
                var userProperties = userData.Select(x => x.Type == JTokenType.Object ? x.First : x).OfType<JProperty>();
                foreach (var property in userProperties)
                {

                    switch (property.Name)
                    {
                        case "tc_user":
                            user.Properties = JsonConvert.DeserializeObject<UserProperties>(property.Value.ToString());
                            break;
                        case "tc_user_no":
                            user.Id = JsonConvert.DeserializeObject<UserId>(property.Value.ToString());
                            break;
                        case "tc_alarmgroup":
                            user.AlarmGroups.Add(JsonConvert.DeserializeObject<User.AlarmGroup>(property.Value.ToString()));
                            break;
                        case "tc_doorgroup":
                            user.DoorGroups.Add(JsonConvert.DeserializeObject<User.DoorGroup>(property.Value.ToString()));
                            break;
                        case "tc_floorgroup":
                            user.FloorGroups.Add(JsonConvert.DeserializeObject<User.FloorGroup>(property.Value.ToString()));
                            break;
                        case "tc_blobdata":
                            user.Blob = JsonConvert.DeserializeObject<User.BlobData>(property.Value.ToString());
                            break;
                        case "tc_useraccessmap":
                            // The same record is read twice: first its "accesstype" field picks
                            // the target slot, then the whole record is deserialised into a
                            // UserAccessMap. For example, accesstype 4 sets DoorGroupAccessMap,
                            // and a second map with accesstype 4 replaces the first.
                            switch (property.Value["accesstype"].ToObject<AccessType>())
                            {
                                case AccessType.AlarmGroup:
                                    user.AlarmGroupAccessMap = JsonConvert.DeserializeObject<UserAccessMap>(property.Value.ToString());
                                    break;
                                case AccessType.DoorGroup:
                                    user.DoorGroupAccessMap = JsonConvert.DeserializeObject<UserAccessMap>(property.Value.ToString());
                                    break;
                                case AccessType.FloorGroup:
                                    user.FloorGroupAccessMap = JsonConvert.DeserializeObject<UserAccessMap>(property.Value.ToString());
                                    break;
                            }
                            break;
                    }
                }
                users.Add(user);
            }
            return users;
        }

        static IList<Card> ParseCards(JArray allCardData)
        {
            // Flattens every card record into its tagged properties and turns each property into
            // one Card, whatever its name, so a record holding two properties yields two cards.
            // Property order within and across records is kept, and the card count equals the
            // total number of properties found.
            return allCardData
                .SelectMany(cardData => cardData.Select(x => x.Type == JTokenType.Object ? x.First : x).OfType<JProperty>(),
                    (cardData, cardProperty) => JsonConvert.DeserializeObject<Card>(cardProperty.Value.ToString()))
                .ToList();
        }
        static IList<Department> ParseDepartments(JArray allDepartmentData)
        {
            // Only array entries are kept, and only their first child is inspected; that child
            // must be an object with a "tc_department" key, or the entry is silently dropped.
            // First() needs each kept array to have at least one child, because it throws on an
            // empty sequence.
            return allDepartmentData.Where(d => d.Type == JTokenType.Array).Select(x=>x.First())
                .Where(x=>x.Type==JTokenType.Object).Cast<JObject>().Where(x => x.ContainsKey("tc_department"))
                .Select(x => x.GetValue("tc_department"))
                .Select(x => JsonConvert.DeserializeObject<Department>(x.ToString()))
                .ToList();
        }


        /// <summary>
        /// Each area record must be an array of objects: the cast below assumes the first child of
        /// every element is a property and throws InvalidCastException otherwise. Tags other than
        /// "tc_area" and "tc_basedevice" are ignored.
        /// </summary>
        static List<Area> ParseAreas(JArray areas)
        {
            var areasList = new List<Area>();
            foreach (var areaData in areas)
            {
                var area = new Area();
                foreach (var data in areaData.Select(x => x.First))
                {
                    var prop = (JProperty)data;
                    switch (prop.Name)
                    {
                        case "tc_area":
                            area.Properties = JsonConvert.DeserializeObject<AreaProperties>(prop.Value.ToString());
                            break;
                        case "tc_basedevice":
                            area.BaseDevice = JsonConvert.DeserializeObject<BaseDevice>(prop.Value.ToString());
                            break;
                    }
                }
                areasList.Add(area);
            }
            return areasList;
        }

        /// <summary>
        /// Uses the tolerant record pattern shared by most device parsers: objects are reduced to
        /// their first property, anything that is still not a property is skipped, and unknown tags
        /// are ignored.
        /// </summary>
        static List<Input> ParseInputs(JArray allInputData)
        {
            var inputsList = new List<Input>();
            foreach (var inputData in allInputData)
            {
                var input = new Input();
                // Any other token, such as a nested array, passes through unchanged and is then
                // skipped by the property check below.
                foreach (var data in inputData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (data is not JProperty prop)
                        continue;
                    switch (prop.Name)
                    {
                        case "tc_input":
                            input.Properties = JsonConvert.DeserializeObject<InputProperties>(prop.Value.ToString());
                            break;
                        case "tc_basedevice":
                            input.BaseDevice = JsonConvert.DeserializeObject<BaseDevice>(prop.Value.ToString());
                            break;
                    }
                }
                inputsList.Add(input);
            }
            return inputsList;
        }

        /// <summary>
        /// A door record mixes tagged properties with nested arrays of reader settings, and the
        /// readers are rebuilt from those arrays. Every door in the result has a non-null Readers
        /// list.
        /// </summary>
        static List<Door> ParseDoors(JArray allDoorData)
        {
            var doors = new List<Door>();
            foreach (var doorData in allDoorData)
            {
                var door = new Door();
                foreach (var data in doorData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (data is JProperty prop)
                    {
                        switch (prop.Name)
                        {
                            case "tc_door":
                                door.Properties = JsonConvert.DeserializeObject<DoorProperties>(prop.Value.ToString());
                                break;
                            case "tc_basedevice":
                                door.BaseDevice = JsonConvert.DeserializeObject<BaseDevice>(prop.Value.ToString());
                                break;
                        }
                        // Skips the array handling for a property token, so the array branch below
                        // sees only non-property tokens.
                        continue;
                    }

                    if(data is not JArray readerSettings)
                        continue;

                    // Reader properties and reader base devices come as separate objects in one
                    // array and are paired by joining ReaderUnit to DeviceUnit. With readers on
                    // units 1 and 2 and base devices on units 2 and 3, only unit 2 yields a
                    // DoorReader. Duplicate units produce every pairing.
                    if (readerSettings.Any())
                    {
                        var ctDoorReaders = readerSettings.OfType<JObject>().Where(x => x.ContainsKey("tc_doorreader"))
                            .Select(x => x.GetValue("tc_doorreader"))
                            .Select(x => JsonConvert.DeserializeObject<DoorReaderProperties>(x.ToString()));

                        var ctReaderBaseDevices = readerSettings.OfType<JObject>().Where(x => x.ContainsKey("tc_basedevice"))
                            .Select(x => x.GetValue("tc_basedevice"))
                            .Select(x => JsonConvert.DeserializeObject<BaseDevice>(x.ToString()));
                
                        // If a door record has more than one non-empty reader array, each one
                        // replaces Readers, so only the last array's readers remain.
                        door.Readers = ctDoorReaders.Join(ctReaderBaseDevices, dr=> dr.ReaderUnit, drb=>drb.DeviceUnit,
                            (p,b) => new DoorReader
                            {
                                Properties = p,
                                BaseDevice = b
                            }).ToList();

                    }
                }
                // Covers doors with no reader array, or with only empty arrays, so callers can
                // enumerate Readers without a null check.
                door.Readers ??= new List<DoorReader>();
                doors.Add(door);
            }
            return doors;
        }

        /// <summary>
        /// Follows the same record pattern as ParseInputs, with "tc_floor" for the floor's own
        /// settings.
        /// </summary>
        static List<Floor> ParseFloors(JArray allFloorData)
        {
            var floorList = new List<Floor>();
            foreach (var floorData in allFloorData)
            {
                var floor = new Floor();
                foreach (var data in floorData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {

                    if (data is not JProperty prop)
                        continue;
                    switch (prop.Name)
                    {
                        case "tc_floor":
                            floor.Properties = JsonConvert.DeserializeObject<FloorProperties>(prop.Value.ToString());
                            break;
                        case "tc_basedevice":
                            floor.BaseDevice = JsonConvert.DeserializeObject<BaseDevice>(prop.Value.ToString());
                            break;
                    }
                }
                floorList.Add(floor);
            }
            return floorList;
        }

        /// <summary>
        /// Returns a panel built from the first element only: the return inside the loop ends the
        /// method after one pass, later elements are never read, and an empty array gives null.
        /// </summary>
        private static Panel ParsePanel(JArray allPanelData)
        {
            foreach (var panelData in allPanelData)
            {
                var panel = new Panel();
                foreach (var data in panelData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (data is not JProperty prop)
                        continue;
                    switch (prop.Name)
                    {
                        case "tc_panel":
                            panel.Properties = JsonConvert.DeserializeObject<PanelProperties>(prop.Value.ToString());
                            break;
                        case "tc_basedevice":
                            panel.BaseDevice = JsonConvert.DeserializeObject<BaseDevice>(prop.Value.ToString());
                            break;
                        case "tc_panel_no":
                            panel.Number = JsonConvert.DeserializeObject<PanelNumber>(prop.Value.ToString());
                            break;
                        case "tc_panelserialmap":
                            panel.SerialMap = JsonConvert.DeserializeObject<PanelSerialMap>(prop.Value.ToString());
                            break;
                    }
                }
                return panel;
            }
            return null;
        }

        /// <summary>
        /// A dgp record holds tagged properties plus nested arrays of mappings. The tag on the
        /// first element of each array decides whether it becomes the input, relay or device
        /// mapping list.
        /// </summary>
        static List<Dgp> ParseDgps(JArray allDgpData)
        {
            var dgpsList = new List<Dgp>();
            foreach (var dgpData in allDgpData)
            {
                var dgp = new Dgp();
                foreach (var data in dgpData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (data is JProperty prop)
                    {
                        switch (prop.Name)
                        {
                            case "tc_dgp":
                                dgp.Properties = JsonConvert.DeserializeObject<DgpProperties>(prop.Value.ToString());
                                break;
                            case "tc_basedevice":
                                dgp.BaseDevice = JsonConvert.DeserializeObject<BaseDevice>(prop.Value.ToString());
                                break;
                        }
                    } else if (data is JArray arrayTokenData)
                    {
                        if (arrayTokenData.Any())
                        {
                            // Collects the value of the first property of every element, whatever
                            // its name, into a fresh array; with two "tc_dgpinputmap" objects
                            // holding a and b, this gives [a, b], which becomes a two-item list.
                            var propertiesArray = new JArray(arrayTokenData.Select(x => x.First).OfType<JProperty>().Select(x => x.Value));
                            // The mapping type is read from the first element alone, which must be
                            // an object whose first child is a property, or the cast throws. A
                            // later array with the same tag replaces the earlier list.
                            var firstProperty = ((JProperty)((JObject)arrayTokenData.First).First);
                            switch (firstProperty.Name)
                            {
                                case "tc_dgpinputmap":
                                    dgp.InputMapping = JsonConvert.DeserializeObject<List<DgpInputMap>>(propertiesArray.ToString());
                                    break;
                                case "tc_dgprelaymap":
                                    dgp.RelayMapping = JsonConvert.DeserializeObject<List<DgpRelayMap>>(propertiesArray.ToString());
                                    break;
                                case "tc_dgpdevicemap":
                                    dgp.DeviceMapping = JsonConvert.DeserializeObject<List<DgpDeviceMap>>(propertiesArray.ToString());
                                    break;
                            }

                        }
                    }
                }
                // Every dgp leaves with three non-null mapping lists, empty when its record had no
                // array of that kind.
                dgp.InputMapping ??= new List<DgpInputMap>();
                dgp.RelayMapping ??= new List<DgpRelayMap>();
                dgp.DeviceMapping ??= new List<DgpDeviceMap>();

                dgpsList.Add(dgp);
            }
            return dgpsList;
        }

        /// <summary>
        /// Follows the same record pattern as ParseInputs, with "tc_ras" for the device's own
        /// settings.
        /// </summary>
        static List<Ras> ParseRases(JArray allRasData)
        {
            var rasList = new List<Ras>();
            foreach (var rasData in allRasData)
            {
                var ras = new Ras();
                // The cast to JToken gives both branches of the conditional the same type, so
                // objects become their first property and other tokens pass through unchanged.
                foreach (var data in rasData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (data is not JProperty prop)
                        continue;
                    switch (prop.Name)
                    {
                        case "tc_ras":
                            ras.Properties = JsonConvert.DeserializeObject<RasProperties>(prop.Value.ToString());
                            break;
                        case "tc_basedevice":
                            ras.BaseDevice = JsonConvert.DeserializeObject<BaseDevice>(prop.Value.ToString());
                            break;
                    }
                }
                rasList.Add(ras);
            }
            return rasList;
        }

        /// <summary>
        /// Follows the same record pattern as ParseInputs, with "tc_relay" for the device's own
        /// settings.
        /// </summary>
        static List<Relay> ParseRelays(JArray allRelayData)
        {
            var relayList = new List<Relay>();
            foreach (var relayData in allRelayData)
            {
             
                var relay = new Relay();
                foreach (var data in relayData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (data is not JProperty prop)
                        continue;
                    switch (prop.Name)
                    {
                        case "tc_relay":
                            relay.Properties = JsonConvert.DeserializeObject<RelayProperties>(prop.Value.ToString());
                            break;
                        case "tc_basedevice":
                            relay.BaseDevice = JsonConvert.DeserializeObject<BaseDevice>(prop.Value.ToString());
                            break;
                    }
                }
                relayList.Add(relay);
            }
            return relayList;
        }

        static List<Macro> ParseMacros(JArray macros)
        {
            return null;
        }

        /// <summary>
        /// Reads the "tc_areagroup" settings and any nested "tc_areagrpmap" arrays; properties with
        /// other tags and arrays with other first tags are ignored.
        /// </summary>
        static List<AreaGroup> ParseAreaGroups(JArray allAreaGroupData)
        {
            var areaGroupList = new List<AreaGroup>();
            foreach (var areaGroupData in allAreaGroupData)
            {
                var areaGroup = new AreaGroup();
                foreach (var data in areaGroupData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (data is JProperty prop)
                    {
                        if (prop.Name != "tc_areagroup")
                        {
                            continue;
                        }
                        areaGroup.Properties = JsonConvert.DeserializeObject<AreaGroupProperties>(prop.Value.ToString());
                    }
                    else if (data is JArray mappings)
                    {
                        if (mappings.Any())
                        {
                            var propertiesArray = new JArray(mappings.Select(x => x.First).OfType<JProperty>().Select(x => x.Value));
                            var firstProperty = ((JProperty)((JObject)mappings.First).First);
                            if (firstProperty.Name == "tc_areagrpmap")
                            {
                                // AddRange appends rather than assigns, so mappings from several
                                // nested arrays add up on the same group in input order.
                                areaGroup.AreaMappings.AddRange(
                                    JsonConvert.DeserializeObject<List<AreaGroupMap>>(propertiesArray.ToString()));
                            }
                        }
                    }
                }
                areaGroup.AreaMappings ??= new List<AreaGroupMap>();
                areaGroupList.Add(areaGroup);
            }
            return areaGroupList;
        }

        /// <summary>
        /// Mirrors ParseAreaGroups, with "tc_doorgroup" settings and "tc_doorfloorgrpmap" arrays
        /// appended to DoorGroupMapping.
        /// </summary>
        static List<DoorGroup> ParseDoorGroups(JArray allDoorGroupData)
        {
            var doorGroupList = new List<DoorGroup>();
            foreach (var doorGroupData in allDoorGroupData)
            {
                var doorGroup = new DoorGroup();
                foreach (var token in doorGroupData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (token is JProperty prop)
                    {
                        if (prop.Name != "tc_doorgroup")
                        {
                            continue;
                        }

                        doorGroup.Properties = JsonConvert.DeserializeObject<DoorGroupProperties>(prop.Value.ToString());
                    }
                    else if (token is JArray arrayTokenData)
                    {
                        if (arrayTokenData.Any())
                        {
                            var propertiesArray = new JArray(arrayTokenData.Select(x => x.First).OfType<JProperty>().Select(x => x.Value));
                            var firstProperty = ((JProperty)((JObject)arrayTokenData.First).First);
                            if (firstProperty.Name == "tc_doorfloorgrpmap")
                            {
                                doorGroup.DoorGroupMapping.AddRange(
                                    JsonConvert.DeserializeObject<List<DoorFloorGroupMap>>(
                                        propertiesArray.ToString()));
                            }
                        }
                    }
                }
                doorGroup.DoorGroupMapping ??= new List<DoorFloorGroupMap>();
                doorGroupList.Add(doorGroup);
            }
            return doorGroupList;
        }

        /// <summary>
        /// Uses the same "tc_doorfloorgrpmap" tag and DoorFloorGroupMap type as door groups, so the
        /// two groups differ only in their settings tag and their target types.
        /// </summary>
        static List<FloorGroup> ParseFloorGroups(JArray allFloorGroupData)
        {
            var floorGroupList = new List<FloorGroup>();
            foreach (var floorGroupData in allFloorGroupData)
            {
                var floorGroup = new FloorGroup();
                foreach (var token in floorGroupData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (token is JProperty prop)
                    {
                        if (prop.Name != "tc_floorgroup")
                        {
                            continue;
                        }
                        floorGroup.Properties = JsonConvert.DeserializeObject<FloorGroupProperties>(prop.Value.ToString());
                    }
                    else if (token is JArray arrayTokenData)
                    {
                        if (arrayTokenData.Any())
                        {
                            var propertiesArray = new JArray(arrayTokenData.Select(x => x.First).OfType<JProperty>().Select(x => x.Value));
                            var firstProperty = ((JProperty)((JObject)arrayTokenData.First).First);
                            if (firstProperty.Name == "tc_doorfloorgrpmap")
                            {
                                floorGroup.FloorGroupMappings.AddRange(
                                    JsonConvert.DeserializeObject<List<DoorFloorGroupMap>>(
                                        propertiesArray.ToString()));
                            }
                        }
                    }
                }
                floorGroup.FloorGroupMappings ??= new List<DoorFloorGroupMap>();
                floorGroupList.Add(floorGroup);
            }
            return floorGroupList;
        }

        /// <summary>
        /// The recursive-descent path finds every "tc_alarmgroup" property at any depth, in
        /// document order, and makes one AlarmGroup from each, so the record layout around it does
        /// not matter and a nested occurrence counts as another group.
        /// </summary>
        static List<AlarmGroup> ParseAlarmGroups(JArray allAlarmGroupData)
        {
            return allAlarmGroupData.SelectTokens("$..['tc_alarmgroup']")
                .Select(p => new AlarmGroup()
                {
                    Properties = JsonConvert.DeserializeObject<AlarmGroupProperties>(p.ToString())
                })
                .ToList();
        }

        /// <summary>
        /// Two property tags feed two separate slots: "tc_timezone" fills GeneralProperties and
        /// "tc_chtimezone" fills Properties. Nested arrays whose first tag is "tc_tmzninterval"
        /// become the interval list, and a later such array replaces an earlier one.
        /// </summary>
        static List<TimeZone> ParseTimeZones(JArray allTimeZoneData)
        {
            var timeZoneList = new List<TimeZone>();
            foreach (var timeZoneData in allTimeZoneData)
            {
                var timeZone = new TimeZone();
                foreach (var data in timeZoneData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (data is JProperty prop)
                    {
                        switch (prop.Name)
                        {
                            case "tc_timezone":
                                timeZone.GeneralProperties = JsonConvert.DeserializeObject<TimeZoneGeneralProperties>(prop.Value.ToString());
                                break;
                            case "tc_chtimezone":
                                timeZone.Properties = JsonConvert.DeserializeObject<TimeZoneProperties>(prop.Value.ToString());
                                break;
                        }
                    }
                    else if (data is JArray intervals)
                    {
                        if (intervals.Any())
                        {
                            var propertiesArray = new JArray(intervals.Select(x => x.First).OfType<JProperty>().Select(x => x.Value));
                            var firstProperty = ((JProperty)((JObject)intervals.First).First);
                            if (firstProperty.Name == "tc_tmzninterval")
                                timeZone.Intervals = JsonConvert.DeserializeObject<List<TimezoneInterval>>(propertiesArray.ToString());

                        }
                    }
                }
                // Gives every time zone a non-null interval list, empty when no interval array was
                // found.
                timeZone.Intervals ??= new List<TimezoneInterval>();
                timeZoneList.Add(timeZone);
            }
            return timeZoneList;
        }

        static IList<AreaLink> ParseAreaLinks(JArray allAreaLinkData)
        {
            return new List<AreaLink>();
        }

        /// <summary>
        /// Follows the same record pattern as ParseInputs, with the "tc_automation" tag for the
        /// zone's own settings.
        /// </summary>
        static IList<AutomationZone> ParseAutomationZones(JArray allDeviceData)
        {
            var automationZoneList = new List<AutomationZone>();
            foreach (var deviceData in allDeviceData)
            {
                var automationZone= new AutomationZone();
                foreach (var data in deviceData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (data is not JProperty prop)
                        continue;
                    switch (prop.Name)
                    {
                        case "tc_automation":
                            automationZone.Properties = JsonConvert.DeserializeObject<AutomationZoneProperties>(prop.Value.ToString());
                            break;
                        case "tc_basedevice":
                            automationZone.BaseDevice = JsonConvert.DeserializeObject<BaseDevice>(prop.Value.ToString());
                            break;
                    }
                }
                automationZoneList.Add(automationZone);
            }
            return automationZoneList;
        }


        static IList<NacRegion> ParseNacRegions(JArray allDeviceData)
        {
            // Finds every "tc_nacregion" property at any depth in document order and makes one
            // NacRegion from each, in the same way as ParseAlarmGroups.
            return allDeviceData.SelectTokens("$..['tc_nacregion']")
                .Select(p => new NacRegion()
                {
                    Properties = JsonConvert.DeserializeObject<NacRegionProperties>(p.ToString())
                })
                .ToList();
        }
        

        static IList<UserCategory> ParseUserCategories(JArray allUserCategoryData)
        {
            return new List<UserCategory>();
        }



        /// <summary>
        /// Reads its settings from the "tc_lift" tag into LiftFloorProperties and takes mapping
        /// arrays with the same two tags as ParseLifts. The first tag of each array picks the list,
        /// and a later array with the same tag replaces the earlier list.
        /// </summary>
        static IList<LiftFloor> ParseLiftFloors(JArray allDeviceData)
        {
            var liftFloors = new List<LiftFloor>();
            foreach (var deviceData in allDeviceData)
            {
                var liftFloor = new LiftFloor();
                foreach (var data in deviceData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (data is JProperty prop)
                    {
                        if (prop.Name != "tc_lift")
                            continue;
                        liftFloor.Properties = JsonConvert.DeserializeObject<LiftFloorProperties>(prop.Value.ToString());
                    }
                    else if (data is JArray mappings)
                    {
                        if (mappings.Any())
                        {
                            var propertiesArray = new JArray(mappings.Select(x => x.First).OfType<JProperty>().Select(x => x.Value));
                            var firstProperty = ((JProperty)((JObject)mappings.First).First);
                            switch (firstProperty.Name)
                            {
                                case "tc_genericmapping":
                                    liftFloor.GenericMappings = JsonConvert.DeserializeObject<List<GenericMapping>>(propertiesArray.ToString());
                                    break;
                                case "tc_liftfloormap":
                                    liftFloor.LiftFloorMappings = JsonConvert.DeserializeObject<List<LiftFloorMapping>>(propertiesArray.ToString());
                                    break;
                            }
                        }
                    }
                }
                // Both mapping lists end up non-null, so callers can enumerate them whether or not
                // the record had mapping arrays.
                liftFloor.GenericMappings ??= new List<GenericMapping>();
                liftFloor.LiftFloorMappings ??= new List<LiftFloorMapping>();
                liftFloors.Add(liftFloor);
            }
            return liftFloors;
        }

        /// <summary>
        /// Has the same structure as ParseLiftFloors, but deserialises "tc_lift" into
        /// LiftProperties; "tc_genericmapping" and "tc_liftfloormap" arrays fill the two mapping
        /// lists.
        /// </summary>
        static IList<Lift> ParseLifts(JArray allDeviceData)
        {
            var lifts = new List<Lift>();
            foreach (var deviceData in allDeviceData)
            {
                var lift = new Lift();
                foreach (var data in deviceData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (data is JProperty prop)
                    {
                        if (prop.Name != "tc_lift")
                            continue;
                        lift.Properties = JsonConvert.DeserializeObject<LiftProperties>(prop.Value.ToString());

                    }
                    else if (data is JArray mappings)
                    {
                        if (mappings.Any())
                        {
                            var propertiesArray = new JArray(mappings.Select(x => x.First).OfType<JProperty>().Select(x => x.Value));
                            var firstProperty = ((JProperty)((JObject)mappings.First).First);
                            switch (firstProperty.Name)
                            {
                                case "tc_genericmapping":
                                    lift.GenericMappings = JsonConvert.DeserializeObject<List<GenericMapping>>(propertiesArray.ToString());
                                    break;
                                case "tc_liftfloormap":
                                    lift.LiftFloorMappings = JsonConvert.DeserializeObject<List<LiftFloorMapping>>(propertiesArray.ToString());
                                    break;
                            }
                        }
                    }
                }
                lift.GenericMappings ??= new List<GenericMapping>();
                lift.LiftFloorMappings ??= new List<LiftFloorMapping>();
                lifts.Add(lift);
            }
            return lifts;
        }

        static IList<CommDevice> ParseCommDevices(JArray allDeviceData)
        {
            // Finds every "tc_commhardware" property at any depth and makes one CommDevice from
            // each, in document order.
            return allDeviceData.SelectTokens("$..['tc_commhardware']")
                .Select(p => new CommDevice()
                {
                    Properties = JsonConvert.DeserializeObject<CommsDeviceProperties>(p.ToString())
                })
                .ToList();
        }

        /// <summary>
        /// Here lift floor mappings are direct tagged properties, not a nested array, and each one
        /// is appended on its own. A lift with none leaves LiftFloorMappings at the StandardLift
        /// default.
        /// </summary>
        static IList<StandardLift> ParseStandardLifts(JArray allDeviceData)
        {
            var standardLiftList = new List<StandardLift>();
            foreach (var deviceData in allDeviceData)
            {
                var standardLift = new StandardLift();
                foreach (var data in deviceData.Select(x => x.Type == JTokenType.Object ? x.First() : x))
                {
                    if (data is not JProperty prop)
                        continue;
                    switch (prop.Name)
                    {
                        case "tc_standardlift":
                            standardLift.Properties = JsonConvert.DeserializeObject<StandardLiftProperties>(prop.Value.ToString());
                            break;
                        case "tc_liftfloormap":
                            // The list is created on the first mapping only, so three
                            // "tc_liftfloormap" properties give one list holding three entries in
                            // input order.
                            standardLift.LiftFloorMappings ??= new List<LiftFloorMapping>();
                            standardLift.LiftFloorMappings.Add(JsonConvert.DeserializeObject<LiftFloorMapping>(prop.Value.ToString()));
                            break;
                    }
                }
                standardLiftList.Add(standardLift);
            }
            return standardLiftList;
        }

        static IList<HolidayType> ParseHolidayTypes(JArray allHolidayTypeData)
        {
            return new List<HolidayType>();
        }

        static IList<Holiday> ParseHolidays(JArray allHolidayData)
        {
            return new List<Holiday>();

        }

        static IList<TextWord> ParseTextWords(JArray allTextWordData)
        {
            return new List<TextWord>();
        }
        
        static IList<CommPath> ParseCommPaths(JArray allPathData)
        {
            // Finds every "tc_commpath" property at any depth and makes one CommPath from each, in
            // document order, as ParseCommDevices does.
            return allPathData.SelectTokens("$..['tc_commpath']")
                .Select(p => new CommPath()
                {
                    Properties = JsonConvert.DeserializeObject<CommPathProperties>(p.ToString())
                })
                .ToList();
        }
        
    }

}
