/*
 * Maps a JSON object onto a new instance of a component type. The type's properties are looked up
 * once, from the given descriptor or a new CustomTypeDescriptor. The importer then makes the
 * instance with its parameterless constructor and walks the object's members. Each member is
 * written to the matching settable property through context.Import.
 */
namespace Jayrock.Json.Conversion.Converters 
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;

    public sealed class ComponentImporter : ImporterBase
    {
        private readonly PropertyDescriptorCollection _properties;

        public ComponentImporter(Type type) : this(type, null) { }

        public ComponentImporter(Type type, ICustomTypeDescriptor typeDescriptor) : base(type)
        {
            if (typeDescriptor == null)
                typeDescriptor = new CustomTypeDescriptor(type);

            // Properties are captured once here and reused for every import, so properties added
            // to the descriptor later are not seen.
            _properties = typeDescriptor.GetProperties();
        }

        protected override object ImportFromObject(ImportContext context, JsonReader reader)
        {
            Debug.Assert(context != null);
            Debug.Assert(reader != null);

            // Moves past the start-object token so the loop below begins at the first member name,
            // or at the end-object token for an empty object.
            reader.Read();

            object result = Activator.CreateInstance(OutputType);

            while (!JsonTokenClass.EndObject.Equals(reader.TokenClass))
            {
                string name = reader.ReadMember();
                // The true argument makes the name lookup case-insensitive, so a member "name"
                // matches a property Name.
                PropertyDescriptor property = _properties.Find(name, true);

                if (property != null && !property.IsReadOnly)
                    property.SetValue(result, context.Import(property.PropertyType, reader));
                else
                    reader.Skip();
            }

            return ReadReturning(reader, result);
        }
    }
}
