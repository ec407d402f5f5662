/*
 * Treats two objects as equal when the member read by a member-access lambda, possibly through
 * nested members, holds equal values under default equality; hashing uses the same value.
 */
using Obvilix.Odyssey.Common;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Obvilix.ApplicationManager.Common
{
    public class PropertyEqualityComparer<TObject, TProperty> : IEqualityComparer<TObject>
    {
        private readonly Expression<Func<TObject, TProperty>> _propertyExpression;

        public PropertyEqualityComparer(Expression<Func<TObject, TProperty>> propertyExpression)
        {
            _propertyExpression = propertyExpression;
        }

        public bool Equals(TObject x, TObject y)
        {
            return EqualityComparer<TProperty>.Default.Equals(x.GetNestedMemberValue(_propertyExpression), y.GetNestedMemberValue(_propertyExpression));
        }

        public int GetHashCode(TObject obj)
        {
            var key = obj.GetNestedMemberValue(_propertyExpression);
            // A null key hashes to 0, which agrees with Equals treating two null keys as equal.
            return key?.GetHashCode() ?? 0;
        }
    }
}
