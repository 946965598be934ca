/*
 * Declares an ItemSizeProvider subclass that adds no members of its own.
 */
using Loxodon.Framework.Contexts;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Loxodon.Framework.Interactivity;
using Newtonsoft.Json.Converters;
using UnityEngine;

public class BenefitEntry10 : ItemSizeProvider
{
}
