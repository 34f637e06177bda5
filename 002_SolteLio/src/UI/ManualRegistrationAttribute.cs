/*
 * Declares an empty marker attribute that can be applied only to classes.
 */
namespace SolteLio.UI
{
  using System;
  using SolteLio.Threading.Tasks;

  [AttributeUsage(AttributeTargets.Class)]
  [CancelAsync]
  public class ManualRegistrationAttribute : Attribute
  {
  }
}
