/*
 * Runs filtered, sorted and paged reads over a MongoCollection for any document type. GetQuery
 * merges the fixed QueryConditions with the SearchConditions, and Search, SearchList and
 * SearchMongoCursor all start from it. Search also fills a MongoPage with the total count. For
 * pages in the far half of the result, it reads from the other end and sorts again in memory.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System.Linq.Expressions;
using static RennoNor.MitaLix.Common.Diagnose;

namespace RennoNor.MitaLix.CoreServerData
{
    public class MongoSearch
    {
        public IMongoQuery QueryConditions { get; set; }

        public IMongoQuery SearchConditions { get; set; }

        public string SortField { get; set; }

        public bool Asending { get; set; }


        /// <summary>
        /// When both filters are set it returns their And, when one is set it returns that one, and
        /// when neither is set it returns Query.Null.
        /// </summary>
        public IMongoQuery GetQuery()
        {
            if (QueryConditions != null && SearchConditions != null)
            {
                return Query.And(QueryConditions, SearchConditions);
            }
            else
            {
                return QueryConditions != null ? QueryConditions : (SearchConditions != null ? SearchConditions : Query.Null);
            }


        }

        public bool Sorted
        {
            get { return !string.IsNullOrEmpty(SortField); }
        }


        public List<T> Search<T>(MongoCollection<T> dataCollection, ref MongoPage page)
        {
            var context = this;
            var queryCondition = context.GetQuery();

            // A FindOne probe ends the search early: no match returns null rather than an empty
            // list, and the page is left untouched.
            T item = MongoDBOP.DBFindOne<T>(dataCollection, queryCondition);
            if (item == null)
            {
                return null;
            }

            long count = MongoDBOP.DBCount<T>(dataCollection, queryCondition);
            page.SetTotalCount(count);

            // Without a sort field the search falls back to _id ascending, and this is written
            // into the instance, so later calls keep it.
            if (!context.Sorted)
            {
                context.SortField = "_id";
                context.Asending = true;
            }


            int skip = page.GetSkipCount();
            int limit = page.GetPageSize();

            IQueryable<T> query = null;

            // A page size of -1 means no paging, and the whole result is read in the requested
            // order.
            if (limit != -1)
            {
                bool Asending = context.Asending;
                bool direction = calcuatePage(count, ref skip, ref limit, ref Asending);

                SortByDocument sort = new SortByDocument(context.SortField, Asending ? 1 : -1);

                query = MongoDBOP.DBFind<T>(dataCollection, queryCondition).SetSortOrder(sort).SetSkip(skip).SetLimit(limit).AsQueryable<T>();

                // The page was read in reverse order, so it is sorted again in memory by the
                // property named SortField, in the requested direction. SortField must therefore
                // name a property of T.
                if (direction)
                {
                    var genericType = typeof(T);
                    var propertyName = context.SortField;

                    var parameterExp = Expression.Parameter(genericType, genericType.Name);

                    var propertyExp = Expression.Property(parameterExp, propertyName);

                    var expression = Expression.Lambda(propertyExp, parameterExp);

                    query = context.Asending
                            ? Queryable.OrderBy(query, (dynamic)expression)
                            : Queryable.OrderByDescending(query, (dynamic)expression);
                }
            }
            else
            {
                bool Asending = context.Asending;
                SortByDocument sort = new SortByDocument(context.SortField, Asending ? 1 : -1);

                query = MongoDBOP.DBFind(dataCollection, queryCondition).SetSortOrder(sort).AsQueryable<T>();
            }


            string logMessage = string.Format("Count:{0},Skip:{1},Limit:{2},Sort:{3},Query:{4}", count, skip, limit, context.SortField,
                  queryCondition != null ? queryCondition.ToString() : "NULL");

            Singleton.WriteMsg(logMessage, Common.DiagnoseGrade.Information, true);

            return MongoDBOP.DBToList<T>(query);


        }

        /// <summary>
        /// Reads all matches into a list, with an optional field projection and a sort only when
        /// SortField is set. It does no paging and no FindOne probe.
        /// </summary>
        public List<T> SearchList<T>(MongoCollection<T> dataCollection, IMongoFields mongoFields)
        {
            var context = this;
            var queryCondition = context.GetQuery();
            var fields = mongoFields != null ? mongoFields : Fields.Null;


            var mongoCursor = MongoDBOP.DBFind(dataCollection, queryCondition);

            if (!string.IsNullOrEmpty(context.SortField))
            {
                SortByDocument sort = new SortByDocument(context.SortField, context.Asending ? 1 : -1);
                mongoCursor.SetSortOrder(sort);
            }

            return MongoDBOP.DBToList(mongoCursor.SetFields(fields));

        }

        /// <summary>
        /// Uses the same filter, sort and projection as SearchList, but returns the cursor unread
        /// so the caller decides how far to enumerate.
        /// </summary>
        public MongoCursor<T> SearchMongoCursor<T>(MongoCollection<T> dataCollection, IMongoFields mongoFields)
        {
            var context = this;
            var queryCondition = context.GetQuery();
            var fields = mongoFields != null ? mongoFields : Fields.Null;


            var mongoCursor = MongoDBOP.DBFind(dataCollection, queryCondition);

            if (!string.IsNullOrEmpty(context.SortField))
            {
                SortByDocument sort = new SortByDocument(context.SortField, context.Asending ? 1 : -1);
                mongoCursor.SetSortOrder(sort);
            }

            return mongoCursor.SetFields(fields);

        }

        private bool calcuatePage(long count, ref int skip, ref int limit, ref bool asending)
        {
            // Example: count 95, skip 90, limit 10. Since 90 > 47 the direction flips. Then 90 +
            // 10 > 95 cuts the limit to 5, and skip becomes 95 - 95 = 0, so the last five rows are
            // read first from the reversed sort.
            if (skip > count / 2)
            {
                asending = !asending;

                if (skip + limit > count)
                {
                    limit = (int)(count - skip);
                }

                skip = (int)(count - (skip + limit));
                limit = limit > 0 ? limit : 0;
                skip = skip > 0 ? skip : 0;

                return true;
            }
            return false;
        }

    }
}
