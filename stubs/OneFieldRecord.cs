// Shared body of the stand-in records of the sibling interface modules (Enginesettings,
// Devicecontrol): each holds one plain value that its marshaller carries and equality compares.
using System.Collections.Generic;

namespace StandIns
{
  public abstract class OneFieldRecord<T>
  {
    public T Value { get; set; }

    protected OneFieldRecord()
    {
    }

    protected OneFieldRecord(OneFieldRecord<T> orig)
    {
      Value = orig.Value;
    }

    public override int GetHashCode()
    {
      return EqualityComparer<T>.Default.GetHashCode(Value);
    }

    public override bool Equals(object obj)
    {
      return obj is OneFieldRecord<T> other && GetType() == other.GetType() && EqualityComparer<T>.Default.Equals(Value, other.Value);
    }

    public static bool operator ==(OneFieldRecord<T> lhs, OneFieldRecord<T> rhs)
    {
      return (object)lhs == null ? (object)rhs == null : lhs.Equals(rhs);
    }

    public static bool operator !=(OneFieldRecord<T> lhs, OneFieldRecord<T> rhs)
    {
      return !(lhs == rhs);
    }

    public override string ToString()
    {
      return GetType().Name + "; value=" + Value;
    }
  }
}
