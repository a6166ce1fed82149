using System;
using System.Linq;
using System.Reflection;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using RennoNor.MitaLix.CoreServerData;

namespace Seed
{
    /// <summary>
    /// Puts the end-to-end checks' data into the store through CoreServerData. Each line of standard input is
    /// `Class.Method [arg, ...]`: a public static method of a CoreServerData class, its arguments as JSON (extended
    /// JSON for dates). Each call prints one line: the JSON array of its result and of its arguments after the
    /// call (so an id the call gave a new entity can be read back). A line `Collection [document, ...]` puts the
    /// documents into that collection as they are, for what only the collector writes.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            DataBaseConfig.SetDataBase(MongoDBOP.RunDB("127.0.0.1"));
            Assembly data = typeof(DataBaseConfig).Assembly;
            // Sensor readings are read by their discriminator ("_t": "CPULoadPercentSensor") as the store keeps them.
            foreach (Type sensor in data.GetTypes().Where(t => typeof(Sensor).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition))
            {
                BsonClassMap.LookupClassMap(sensor);
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                int space = line.IndexOf(' ');
                string name = space < 0 ? line : line.Substring(0, space);
                BsonArray args = space < 0 ? new BsonArray() : BsonSerializer.Deserialize<BsonArray>(line.Substring(space + 1));
                int dot = name.LastIndexOf('.');
                if (dot < 0)
                {
                    MongoDBOP.DBBatchInsert(DataBaseConfig.DataBase.GetCollection(name), args.Select(a => a.AsBsonDocument).ToList());
                    Console.WriteLine("[null]");
                    continue;
                }
                Type type = data.GetType("RennoNor.MitaLix.CoreServerData." + name.Substring(0, dot), true);
                MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                    .Where(m => m.Name == name.Substring(dot + 1) && m.GetParameters().Length == args.Count && !m.IsGenericMethodDefinition)
                    // Of overloads with as many parameters, the one whose lists take the JSON arrays.
                    .OrderBy(m => m.GetParameters().Count(p => args[p.Position].IsBsonArray != (p.ParameterType != typeof(string)
                        && typeof(System.Collections.IEnumerable).IsAssignableFrom(p.ParameterType)))).First();
                ParameterInfo[] parameters = method.GetParameters();
                object[] values = parameters.Select((p, i) => Read(args[i], p.ParameterType)).ToArray();
                object result = method.Invoke(null, values);
                Console.WriteLine("[" + string.Join(",", new[] { Write(result, method.ReturnType) }
                    .Concat(parameters.Select((p, i) => Write(values[i], p.ParameterType)))) + "]");
            }
            return 0;
        }

        private static object Read(BsonValue value, Type type)
        {
            using (var reader = new BsonDocumentReader(new BsonDocument("v", value)))
            {
                reader.ReadStartDocument();
                reader.ReadName();
                return BsonSerializer.LookupSerializer(Plain(type)).Deserialize(BsonDeserializationContext.CreateRoot(reader));
            }
        }

        private static string Write(object value, Type type)
        {
            if (value == null || type == typeof(void))
            {
                return "null";
            }
            var document = new BsonDocument();
            using (var writer = new BsonDocumentWriter(document))
            {
                writer.WriteStartDocument();
                writer.WriteName("v");
                BsonSerializer.LookupSerializer(Plain(type)).Serialize(BsonSerializationContext.CreateRoot(writer), value);
                writer.WriteEndDocument();
            }
            return document["v"].ToJson(new JsonWriterSettings { OutputMode = JsonOutputMode.RelaxedExtendedJson });
        }

        /// <summary>
        /// The type of an out or ref parameter's value.
        /// </summary>
        private static Type Plain(Type type)
        {
            return type.IsByRef ? type.GetElementType() : type;
        }
    }
}
