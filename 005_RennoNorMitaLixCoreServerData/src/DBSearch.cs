/*
 * Builds LINQ expression trees at run time from property names held as strings, so filters, sort
 * keys and orderings can be picked from data instead of written as lambdas. SearchCondition
 * entries (property name, value, operator) become comparisons on one parameter c, joined with
 * AndAlso into a single predicate. GetSortExpression and GetPropertyExpression return
 * member-access selectors. OrderByList adds an ascending or descending Queryable ordering to an
 * existing IQueryable and lists the result. GetSensorTimeCondition produces a two-condition window
 * on ExecTime, shaped for the list overload of GetSearchExpression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DBSearch
    {
        /// <summary>
        /// 获取搜索的Expression<Func<TEntity, bool>>
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public static Expression<Func<TEntity, bool>> GetSearchExpression<TEntity>(List<SearchCondition> conditions)
            where TEntity : class
        {
            PropertyInfo[] properties = typeof(TEntity).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // All conditions share this one parameter, so every comparison reads the same entity
            // and the joined body fits a single-argument lambda.
            ParameterExpression pe = Expression.Parameter(typeof(TEntity), "c"); //c=>

            Expression last = null;
            Expression<Func<TEntity, bool>> expression = null;
            // A null or empty list yields null, not an always-true predicate, so callers must
            // check the result before handing it to Where.
            if (conditions == null || conditions.Count < 1)
            {
                return null;
            }
            foreach (var condition in conditions)
            {
                // The constant is typed as the property's declared type so both sides of the
                // comparison agree; for an int? property a boxed 5 becomes an int? constant. A
                // PropertyValue not assignable to that type makes Expression.Constant throw, and a
                // name that is not a public property leaves GetProperty returning null, so the
                // call fails.
                var right = Expression.Constant(condition.PropertyValue, typeof(TEntity).GetProperty(condition.PropertyName).PropertyType);
                var left = Expression.Property(pe, condition.PropertyName);

                Expression e;

                // Ordering operators need a type that defines them, such as numbers or DateTime;
                // on a string property they throw while the tree is built. Any OperatorType value
                // not listed falls back to equality.
                switch (condition.Operator)
                {
                    case OperatorType.Equal:
                        e = Expression.Equal(left, right);
                        break;
                    case OperatorType.NotEqual:
                        e = Expression.NotEqual(left, right);
                        break;
                    case OperatorType.GreaterThan:
                        e = Expression.GreaterThan(left, right);
                        break;
                    case OperatorType.GreaterThanOrEqual:
                        e = Expression.GreaterThanOrEqual(left, right);
                        break;
                    case OperatorType.LessThan:
                        e = Expression.LessThan(left, right);
                        break;
                    case OperatorType.LessThanOrEqual:
                        e = Expression.LessThanOrEqual(left, right);
                        break;
                    default:
                        e = Expression.Equal(left, right);
                        break;
                }
                // The first comparison seeds the chain and each later one is joined with AndAlso,
                // so conditions a, b, c become (a && b) && c, evaluated with short-circuiting.
                if (last == null)
                {
                    last = e;
                }
                else
                {
                    last = Expression.AndAlso(last, e);
                }
            }
            expression = Expression.Lambda<Func<TEntity, bool>>(last, pe);
            return expression;
        }

        /// <summary>
        /// 获取搜索的Expression<Func<TEntity, bool>>
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public static Expression<Func<TEntity, bool>> GetSearchExpression<TEntity>(SearchCondition condition)
            where TEntity : class
        {
            PropertyInfo[] properties = typeof(TEntity).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            ParameterExpression pe = Expression.Parameter(typeof(TEntity), "c"); //c=>

            Expression<Func<TEntity, bool>> expression = null;
            // Builds the same comparison as the list overload, for one condition only; a null
            // condition gives null.
            if (condition == null )
            {
                return null;
            }
            var right = Expression.Constant(condition.PropertyValue, typeof(TEntity).GetProperty(condition.PropertyName).PropertyType);
            var left = Expression.Property(pe, condition.PropertyName);

            Expression e;

            switch (condition.Operator)
            {
                case OperatorType.Equal:
                    e = Expression.Equal(left, right);
                    break;
                case OperatorType.NotEqual:
                    e = Expression.NotEqual(left, right);
                    break;
                case OperatorType.GreaterThan:
                    e = Expression.GreaterThan(left, right);
                    break;
                case OperatorType.GreaterThanOrEqual:
                    e = Expression.GreaterThanOrEqual(left, right);
                    break;
                case OperatorType.LessThan:
                    e = Expression.LessThan(left, right);
                    break;
                case OperatorType.LessThanOrEqual:
                    e = Expression.LessThanOrEqual(left, right);
                    break;
                default:
                    e = Expression.Equal(left, right);
                    break;
            }

            expression = Expression.Lambda<Func<TEntity, bool>>(e, pe);
            return expression;
        }

        /// <summary>
        /// 获取排序的Expression<Func<TEntity, TKey>>
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public static Expression<Func<TEntity, TKey>> GetSortExpression<TEntity,TKey>(string propertyName)
            where TEntity : class
        {
            // TKey must be the property's type, or for reference types a type it can be assigned
            // to, because no conversion node is added and Expression.Lambda throws otherwise. An
            // unknown propertyName gives a null PropertyInfo and MakeMemberAccess throws.
            ParameterExpression pe = Expression.Parameter(typeof(TEntity), "c"); //c=>
            MemberExpression left = Expression.MakeMemberAccess(pe, typeof(TEntity).GetProperty(propertyName));
            Expression<Func<TEntity, TKey>> expression = Expression.Lambda<Func<TEntity, TKey>>(left, pe);

            return expression;
        }

        public static Expression<Func<TEntity, TKey>> GetPropertyExpression<TEntity, TKey>(string propertyName)
            where TEntity : class
        {
            // Builds the same selector as GetSortExpression, under the same TKey and property-name
            // rules.
            ParameterExpression pe = Expression.Parameter(typeof(TEntity), "c"); //c=>
            MemberExpression left = Expression.MakeMemberAccess(pe, typeof(TEntity).GetProperty(propertyName));
            return Expression.Lambda<Func<TEntity, TKey>>(left, pe);
        }

        public static List<TEntity> OrderByList<TEntity>(IQueryable<TEntity> query, string propertyName, bool ascending)
            where TEntity : class
        {
            //这个方法的任务由 Type 的 System.Type.GetProperty(System.String) 方法重载来承担。
            Type type = typeof(TEntity);//获取T的类型
            System.Reflection.PropertyInfo pi = type.GetProperty(propertyName);
            // Unlike the selector methods, an unknown property name here returns null instead of
            // throwing.
            if (pi == null)
                return null;
            else
            {
            ParameterExpression pe = Expression.Parameter(type, "c"); //c=>
            MemberExpression left = Expression.MakeMemberAccess(pe, pi);
            // The new call wraps the query's current expression, so any Where already applied
            // stays ahead of the ordering.
            Expression expQuery = query.Expression;
            MethodCallExpression resultExpression = null;
            //根据升序或者降序的规则生成表达式树
            LambdaExpression Expr = Expression.Lambda(left, pe);
            if (ascending)
            {
                // Queryable.OrderBy is found by name with generic arguments TEntity and the
                // property type; Quote keeps the key selector as an expression tree, the form
                // Queryable methods accept, instead of a compiled delegate.
                resultExpression = Expression.Call(typeof(Queryable),
                    "OrderBy", new Type[] { type, pi.PropertyType },
                    new Expression[] { expQuery, Expression.Quote(Expr) });
            }
            else
            {
                resultExpression = Expression.Call(typeof(Queryable),
                    "OrderByDescending", new Type[] { type, pi.PropertyType },
                    new Expression[] { expQuery, Expression.Quote(Expr) });
            }
            // The provider turns the call into a new query, which DBToList runs to give the
            // returned list.
            return query.Provider.CreateQuery<TEntity>(resultExpression).DBToList<TEntity>();
            }
        }

        /// <summary>
        /// 获取传感器数据时间状态的查询条件
        /// </summary>
        /// <param name="minute"></param>
        /// <returns></returns>
        public static List<SearchCondition> GetSensorTimeCondition(int minute)
        {
            List<SearchCondition> cons = new List<SearchCondition>();

            DateTime date = DateTime.Now;
            // Rebuilds the current time from its year, month, day, hour and minute, dropping
            // seconds and below, then steps back minute minutes. At 14:37:52 with minute 5,
            // startTime is 14:32:00 and endTime 14:37:00; a negative minute sum is fine because
            // AddMinutes accepts it.
            DateTime startTime = DateTime.MinValue.AddYears(date.Year - 1).AddMonths(date.Month - 1).AddDays(date.Day - 1).AddHours(date.Hour).AddMinutes(date.Minute - minute);
            DateTime endTime = startTime.AddMinutes(minute);
            SearchCondition startCondition = new SearchCondition();
            // GetSearchExpression types the value by the entity's ExecTime property, so that
            // property must accept a DateTime.
            startCondition.PropertyName = "ExecTime";
            startCondition.PropertyValue = startTime;
            startCondition.Operator = OperatorType.GreaterThanOrEqual;
            cons.Add(startCondition);
            SearchCondition endCondition = new SearchCondition();
            endCondition.PropertyValue = endTime;
            // Start is inclusive and end exclusive, so consecutive windows never count the same
            // record twice.
            endCondition.Operator = OperatorType.LessThan;
            endCondition.PropertyName = "ExecTime";
            cons.Add(endCondition);
            return cons;
        }
    }
}
