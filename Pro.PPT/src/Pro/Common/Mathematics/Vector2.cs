/*
 * An immutable two-component vector over any INumber type, with a conversion that builds a vector
 * of another numeric type from the same components.
 */
using System.Numerics;

namespace Pro.Common.Mathematics
{
    public readonly struct Vector2<T> where T : INumber<T>
    {
        public T X { get; }
        public T Y { get; }

        public Vector2(T x, T y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Converts each component; fractions are dropped.
        /// </summary>
        public Vector2<TResult> Cast<TResult>() where TResult : INumber<TResult> => new Vector2<TResult>(TResult.CreateTruncating(X), TResult.CreateTruncating(Y));
    }
}
