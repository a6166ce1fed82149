/*
 * Reads and writes Script records in the Tsk_Script MongoDB collection through static methods. The
 * static constructor binds the collection before first use, and SetDataCollection can be called
 * again to rebind it to the current DataBaseConfig.DataBase. Saving fills a missing id from
 * Helper.GetMongoId. Updating requires an existing id and otherwise does nothing. Listing by user
 * group leaves out hidden scripts and returns null when the group id is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ScriptAccess
    {
        static MongoCollection<Script> dataCollection;

        static ScriptAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<Script>("Tsk_Script");
        }

        public static void SaveScript(Script script)
        {
            if (script != null)
            {
                //for new insert, _id could be zero-length
                if (String.IsNullOrEmpty(script._id))
                {
                    script._id = Helper.GetMongoId();
                }

                MongoDBOP.DBSave(dataCollection,script);
            }
        }

        public static void UpdateScript(Script script)
        {
            if (script != null && !string.IsNullOrEmpty(script._id))
            {
                MongoDBOP.DBSave(dataCollection, script);
            }
        }

        public static List<Script> GetScriptsByUsrGrpId(string usrGrpId, bool visible)
        {
            if (!string.IsNullOrEmpty(usrGrpId))
            {
                var scripts = dataCollection.AsQueryable()
                    .Where(script => script.UsrGrpId == usrGrpId && 
                        script.Hidden != true);
                return MongoDBOP.DBToList(scripts);
            }

            return null;
        }      
      
    }
}
