/*
 * Chooses how Json.NET serializes each type: types marked with an ExpandableObjectConverter type
 * converter get an object contract, and every other type uses the default resolver's choice.
 */
#pragma warning disable CS0436, IDE1006

namespace LogViewer {
    using System;
    using Newtonsoft.Json.Serialization;
    using System.ComponentModel;

    public class ExpandableContractResolver : DefaultContractResolver {
        public ExpandableContractResolver() : base() {}

        protected override JsonContract CreateContract(System.Type objectType) {
            // The base resolver may treat a type with a type converter as a plain string, so
            // forcing an object contract writes out its properties instead.
            if (System.ComponentModel.TypeDescriptor.GetAttributes( objectType ).Contains( new TypeConverterAttribute( typeof(ExpandableObjectConverter) ) ) ) {
                return this.CreateObjectContract( objectType );
            }

            return base.CreateContract( objectType );
        }
    }
}

#pragma warning restore CS0436, IDE1006
