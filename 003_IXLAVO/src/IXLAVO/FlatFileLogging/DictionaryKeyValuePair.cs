/*
 * Holds one key and one value as settable properties, with expandable converters so a property
 * grid shows the pair and both parts nested.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace IXLAVO.FlatFileLogging
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DictionaryKeyValuePair<K, V>
	{
		public DictionaryKeyValuePair()
		{
			// K and V need parameterless constructors here, otherwise Activator throws.
			this.Key = Activator.CreateInstance<K>();
			this.Value = Activator.CreateInstance<V>();
		}
		public DictionaryKeyValuePair(K k, V v)
		{
			this.Key = k;
			this.Value = v;
		}
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public K Key { get; set; }

		[TypeConverter(typeof(ExpandableObjectConverter))]
		public V Value { get; set; }
	}
}
