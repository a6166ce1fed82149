/*
 * Turns a list of SearchCondition filters into MongoDB filters in two shapes:
 * analyzeSearchCondition builds builder queries joined with And, while analyzeConditionToDocument
 * writes the same operators straight into one BsonDocument. Both read each condition's
 * PropertyName, PropertyValue and Operator, and wrap the value with BsonValue.Create. Both drop
 * any condition whose operator is not one of the six handled ones. Both return null for a null or
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Bson;

namespace RennoNor.MitaLix.CoreServerData
{
    public class AnalyzeCondition
    {
        /// <summary>
        /// Each recognized condition becomes one builder query on its field, and the list is joined
        /// with Query.And. It also returns null when no condition had a handled operator, so
        /// callers must treat null as no filter.
        /// </summary>
        public static IMongoQuery analyzeSearchCondition(List<SearchCondition> conditions)
        {
            if (conditions != null && conditions.Any())
            {
                List<IMongoQuery> queryList = new List<IMongoQuery>();

                foreach (var condition in conditions)
                {

                    string name = condition.PropertyName;
                    Object value = condition.PropertyValue;

                    switch (condition.Operator)
                    {
                        case OperatorType.Equal: queryList.Add(Query.EQ(name, BsonValue.Create(value)));
                            break;
                        case OperatorType.GreaterThan: queryList.Add(Query.GT(name, BsonValue.Create(value)));
                            break;
                        case OperatorType.GreaterThanOrEqual: queryList.Add(Query.GTE(name, BsonValue.Create(value)));
                            break;
                        case OperatorType.LessThan: queryList.Add(Query.LT(name, BsonValue.Create(value)));
                            break;
                        case OperatorType.LessThanOrEqual: queryList.Add(Query.LTE(name, BsonValue.Create(value)));
                            break;
                        case OperatorType.NotEqual: queryList.Add(Query.NE(name, BsonValue.Create(value))); ;
                            break;
                        default: break;

                    }


                }

                if (queryList.Any())
                {
                    return Query.And(queryList);
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a raw filter document rather than builder queries. Equal stores the bare value
        /// under the field name, and the other operators nest under the field name as operator
        /// keys.
        /// </summary>
        public static BsonDocument analyzeConditionToDocument(List<SearchCondition> conditions)
        {
            if (conditions != null && conditions.Any())
            {
                BsonDocument document = new BsonDocument();

                foreach (var condition in conditions)
                {
                    string name = condition.PropertyName;
                    // Checked before this condition is added, so a second operator on the same
                    // field merges into the sub-document the first one made.
                    bool haveName = document.Contains(name);

                    Object value = condition.PropertyValue;

                    string OptCondition = string.Empty;

                    switch (condition.Operator)
                    {
                        case OperatorType.Equal: document.Add(name, BsonValue.Create(value));
                            break;
                        case OperatorType.GreaterThan: OptCondition = "$gt";
                            break;
                        case OperatorType.GreaterThanOrEqual: OptCondition = "$gte";
                            break;
                        case OperatorType.LessThan: OptCondition = "$lt";
                            break;
                        case OperatorType.LessThanOrEqual: OptCondition = "$lte";
                            break;
                        case OperatorType.NotEqual: OptCondition = "$ne";
                            break;
                        default: break;

                    }

                    // Only comparison operators reach here, because Equal was already stored as a
                    // plain value. Example: Age GreaterThan 18 then Age LessThan 65 yields { Age:
                    // { $gt: 18, $lt: 65 } }.
                    if (!string.IsNullOrEmpty(OptCondition))
                    {
                        if (haveName)
                        {
                            BsonDocument opt = document[name] as BsonDocument;
                            opt.Add(OptCondition, BsonValue.Create(value));
                        }
                        else
                        {
                            document.Add(name, new BsonDocument().Add(OptCondition, BsonValue.Create(value)));
                        }

                    }

                }

                return document;

            }

            return null;
        }

    }

}
