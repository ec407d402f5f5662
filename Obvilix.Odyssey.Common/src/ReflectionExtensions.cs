/*
 * Reflection helpers that read attributes from members and enum values, and read or write member
 * values named by a lambda or a string. GetNestedMember turns a lambda such as x => x.A.B into its
 * member chain. It evaluates every link except the last against the object, so
 * GetNestedMemberValue and SetNestedMemberValue only read or write that last member on the object
 * that holds it. GetValue is the shared property-or-field reader.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Obvilix.Odyssey.Common;

/// <summary>
/// Contains extension methods for accessing reflection
/// information in certain context
/// </summary>
public static class ReflectionExtensions
{
    public static T GetAttribute<T>(this MemberInfo member, bool isRequired) where T : Attribute
    {
        // inherit is false, so attributes on base members are ignored; SingleOrDefault throws if
        // the attribute appears more than once.
        var attribute = member.GetCustomAttributes<T>(false).SingleOrDefault();

        if (attribute == null && isRequired)
        {
            throw new ArgumentException($"The {typeof(T).Name} attribute must be defined on member {member.Name}");
        }

        return attribute;
    }

    public static TValue GetAttributeValue<TAttribute, TValue>(this object type, Func<TAttribute, TValue> valueSelector, Func<TValue> defaultValueSelector = null) where TAttribute : Attribute
    {
        MemberInfo memberInfo;

        if (type is Enum memberEnum)
        {
            memberInfo = memberEnum.GetType().GetField(memberEnum.ToString());
        }
        else if (type is Type memberType)
        {
            memberInfo = memberType;
        }
        else if (type is PropertyInfo property)
        {
            memberInfo = property;
        }
        else
        {
            throw new ArgumentException("The given type is not type of Enum, Type or PropertyInfo. See method summary for example usage.");
        }

        // Without a defaultValueSelector the attribute is required, so a missing one throws here
        // instead of calling a null delegate.
        var attribute = memberInfo.GetAttribute<TAttribute>(defaultValueSelector == null);

        return attribute == null ? defaultValueSelector() : valueSelector(attribute);
    }

    public static string GetDescription<T>(this T value) where T : Enum
    {
        return value.GetEnumDescription();
    }

    public static string GetEnumDescription(this object value)
    {
        var enumType = value.GetType();
        if (!enumType.IsEnum)
        {
            throw new ArgumentException("value must be Enum type.", nameof(value));
        }

        var name = $"{value}";
        var enumField = enumType.GetField(name);

        // A value with no matching field, such as an undefined number or a flags combination like
        // "A, B", returns its text unchanged. A member without DescriptionAttribute returns its
        // name.
        return enumField?.GetAttribute<DescriptionAttribute>(false)?.Description ?? name;
    }

    public static MemberInfo GetMemberInfo<T>(this Expression<T> expression)
    {
        switch (expression.Body)
        {
            case MemberExpression memberExpression:
                return memberExpression.Member;

            // Covers the conversion to object added for value-type members, as in x =>
            // (object)x.Count. For x => x.A.B, only B is returned.
            case UnaryExpression {Operand: MemberExpression memberExpression}:
                return memberExpression.Member;

            default:
                throw new ArgumentException("Could not get MemberInfo from expression", nameof(expression));
        }
    }

    public static (MemberInfo member, object rootObject) GetNestedMember<TObject, T>(
        this TObject obj, Expression<Func<TObject, T>> propertyExpression)
    {
        var memberChain = new System.Collections.Generic.List<MemberInfo>();
        Expression? expression = propertyExpression.Body;
        while (expression != null)
        {
            // Walking inward, x => x.A.B gives the chain [B, A] and stops at the parameter.
            // Conversion wrappers are stepped through; anything else, such as a method call or a
            // captured variable, throws.
            var memberExpression = expression as MemberExpression ?? (expression as UnaryExpression)?.Operand as MemberExpression;
            if (memberExpression != null)
            {
                memberChain.Add(memberExpression.Member);
                expression = memberExpression.Expression;
            }
            else
            {
                // ReSharper disable once MergeIntoPattern
                if (expression is ParameterExpression)
                {
                    break;
                }

                throw new NotSupportedException();
            }
        }

        if (memberChain.Count == 0)
        {
            // A lambda that returns its parameter alone has no member to read.
            throw new NotSupportedException();
        }

        var rootObject = (object)obj;
        // Links are read from the end of the chain: for [B, A] this reads obj.A and returns (B,
        // obj.A). A null intermediate value makes the next read throw.
        for (var i = memberChain.Count - 1; i >= 1; i--)
        {
            rootObject = memberChain[i].GetValue(rootObject);
        }

        return (memberChain[0], rootObject);
    }

    public static T GetNestedMemberValue<TObject, T>(this TObject obj,
        Expression<Func<TObject, T>> propertyExpression)
    {
        var (member, rootObject) = obj.GetNestedMember(propertyExpression);
        return (T)member.GetValue(rootObject);
    }

    public static string GetPrompt<T>(this T r, Expression<Func<T, object>> property)
    {
        return GetPrompt(property);
    }

    public static string GetPrompt<T>(Expression<Func<T, object>> property)
    {
        return property.GetMemberInfo().GetAttribute<DisplayAttribute>(false)?.Prompt ?? string.Empty;
    }

    public static T GetPropertyValue<T>(this object source, string propertyName)
    {
        // The name must match a public property; otherwise GetProperty returns null and the call
        // throws.
        return (T)source.GetType().GetProperty(propertyName).GetValue(source, null);
    }

    public static object GetPropertyValue(this object source, string propertyName)
    {
        return source.GetType().GetProperty(propertyName).GetValue(source, null);
    }

    public static object GetValue(this MemberInfo memberInfo, object obj) => memberInfo switch
    {
        PropertyInfo propertyInfo => propertyInfo.GetValue(obj),
        FieldInfo fieldInfo => fieldInfo.GetValue(obj),
        _ => throw new NotSupportedException("Only PropertyInfo and FieldInfo are supported.")
    };

    public static void SetNestedMemberValue<TObject, T>(this TObject obj,
        Expression<Func<TObject, T>> propertyExpression, object value)
    {
        var (member, rootObject) = obj.GetNestedMember(propertyExpression);

        switch (member)
        {
            case PropertyInfo propertyInfo:
                // The value must be assignable to the member's type. If the holding object is a
                // struct, it was boxed when read, so the write changes that copy rather than obj.
                propertyInfo.SetValue(rootObject, value);
                break;

            case FieldInfo fieldInfo:
                fieldInfo.SetValue(rootObject, value);
                break;
        }
    }
}
