/*
 * Stores and queries Profile documents in the "Tsk_Profile" MongoDB collection through the shared
 * static dataCollection field. The static constructor binds that field before any method runs.
 * Saves assign a generated id when one is missing, updates need an existing id, and both queries
 * return null instead of a list when their inputs are missing.
 */
namespace RennoNor.MitaLix.CoreServerData {
    using System;
    using MongoDB.Driver;
    using MongoDB.Driver.Builders;
    using RennoNor.MitaLix.Common;
    using System.Collections.Generic;
	using System.Linq;
    using MongoDB.Driver.Linq;

    public class ProfileAccess {
        public static void SetDataCollection() {
            dataCollection = DataBaseConfig.DataBase.GetCollection<Profile>("Tsk_Profile");
		}

		public static bool SaveProfile(Profile profile) {
			if (profile != null) {
				// Only an empty or null id is replaced, so a caller-supplied id is kept and used
				// for the insert.
				if (string.IsNullOrEmpty(profile._id)) {
					profile._id = Helper.GetMongoId();
				}

                CommandResult result = MongoDBOP.DBInsert(dataCollection, profile);
                // A null result from the insert helper counts as failure, the same as a null
                // profile.
                if (result != null) {
					return result.Ok;
				}
			}

			return false;
		}

		public static void UpdateProfile(Profile profile) {
			// A profile without an id is ignored without any error, because DBSave needs the id to
			// find its document.
			if (profile != null && !string.IsNullOrEmpty(profile._id)) {
				MongoDBOP.DBSave(dataCollection, profile);
			}
		}

		public static List<Profile> GetProfilesByIds(List<string> profileIds) {
			if (profileIds != null) {
                // Matches every profile whose _id is in the list, so an empty list gives an empty
                // result.
                var result = from p in dataCollection.AsQueryable()
                             where profileIds.Contains(p._id)
                             select p;
                return MongoDBOP.DBToList(result);
			}

			return null;
		}

		public static List<Profile> GetAllProfiles(string tmpId, string usrGrpId, bool visible) {
			// Both filters are required, and if either is null or empty the method returns null.
			if (!string.IsNullOrEmpty(usrGrpId) && !string.IsNullOrEmpty(tmpId)) {
                var result = from profile in dataCollection.AsQueryable()
                             where (profile.UsrGrpId == usrGrpId) && (profile.TmpId == tmpId) 
                             select profile;
                return MongoDBOP.DBToList(result);
			}

			return null;
        }

        private static MongoCollection<Profile> dataCollection;

        static ProfileAccess() {
            SetDataCollection();
        }
    }
}
