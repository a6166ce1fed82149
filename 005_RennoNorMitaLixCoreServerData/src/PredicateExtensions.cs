/*
 * Provides seed predicates and combinators for building Expression<Func<T, bool>> filters step by
 * step. True<T>() leaves an And chain's outcome unchanged and False<T>() an Or chain's, so each
 * works as a starting value. Or and And graft a second lambda onto the first by invoking it with
 * the first lambda's parameter.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace RennoNor.MitaLix.CoreServerData
{
    public static class PredicateExtensions
    {

        public static Expression<Func<T, Boolean>> True<T>()
        {
            ParameterExpression pe = Expression.Parameter(typeof(T), "f");

            return Expression.Lambda<Func<T, Boolean>>(
                 Expression.Constant(true), pe);
        }
        public static Expression<Func<T, Boolean>> False<T>()
        {
            ParameterExpression pe = Expression.Parameter(typeof(T), "f");

            return Expression.Lambda<Func<T, Boolean>>(
                 Expression.Constant(false), pe);
        }
        public static Expression<Func<T, Boolean>> Or<T>(
            this Expression<Func<T, Boolean>> expression1,
            Expression<Func<T, Boolean>> expression2)
        {
            // expression2 is invoked with expression1's parameter rather than merged, so the two
            // lambdas may use different ParameterExpression objects; the result keeps
            // expression1's parameters.
            InvocationExpression invocationExpression = Expression.Invoke(
                 expression2, expression1.Parameters.Cast<Expression>());

            // Expression.Or on bool operands is a logical or that evaluates both sides, not the
            // short-circuit OrElse.
            return Expression.Lambda<Func<T, Boolean>>(
                 Expression.Or(expression1.Body, invocationExpression),
                 expression1.Parameters);
        }
        public static Expression<Func<T, Boolean>> And<T>(
            this Expression<Func<T, Boolean>> expression1,
            Expression<Func<T, Boolean>> expression2)
        {
            InvocationExpression invocationExpression = Expression.Invoke(
                 expression2, expression1.Parameters.Cast<Expression>());

            // Expression.And on bool operands is a logical and that evaluates both sides, not the
            // short-circuit AndAlso.
            return Expression.Lambda<Func<T, Boolean>>(
                 Expression.And(expression1.Body, invocationExpression),
                 expression1.Parameters);
        }
    }
}
