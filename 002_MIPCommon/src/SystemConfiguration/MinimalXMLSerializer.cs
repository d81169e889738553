/*
 * Converts objects to and from XML with XmlSerializer, using a file path, a stream or a string.
 * Loading opens the source, deserializes it into T and closes the stream even when deserialization
 * throws. Saving writes indented XML with no XML declaration and no xsi/xsd namespace attributes.
 * SaveToString writes through SaveToStream into a memory stream and reads the text back.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace MIPCommon.SystemConfiguration
{
    public static class MinimalXMLSerializer
    {
        #region Desktop API

        /// <summary>
        /// Closes the caller's stream in every case, including after a deserialization error, so
        /// the stream cannot be read again after this call.
        /// </summary>
        public static T LoadFromStream<T>( Stream stream ) where T: class
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer( typeof(T) );
                return xmlSerializer.Deserialize( stream ) as T;
            }
            finally
            {
                if( stream != null )
                    stream.Close();
            }
        }

        /// <summary>
        /// FileShare.Read lets other readers open the file at the same time but blocks writers
        /// until the stream is closed.
        /// </summary>
        public static T LoadFromFile<T>( string strFileName) where T: class 
        {
            FileStream fileStream = null;
            try
            {
                fileStream = File.Open( strFileName, FileMode.Open, FileAccess.Read, FileShare.Read );
                XmlSerializer xmlSerializer = new XmlSerializer( typeof(T) );
                return xmlSerializer.Deserialize( fileStream ) as T;
            }
            finally
            {
                fileStream?.Close();
            }
        }

        public static void SaveToFile<T>(T objToSave, string strFileName) where T: class
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding the
            // default xmlns:xsi and xmlns:xsd attributes to the root element.
            xmlSerializerNamespaces.Add( String.Empty, String.Empty );

            FileStream fileStream = null;
            try
            {
                // OpenOrCreate alone would write from the start of an existing file and leave its
                // old tail in place when the new XML is shorter, so an existing file is truncated
                // first.
                FileMode fileMode = FileMode.OpenOrCreate;
                if( File.Exists( strFileName ) )
                {
                    fileMode = FileMode.Truncate;
                }
                fileStream = File.Open( strFileName, fileMode );

                XmlSerializer xmlSerializer = new XmlSerializer( typeof(T) );
                using(XmlWriter xmlWriter = XmlWriter.Create( fileStream, settings ) )
                {
                    xmlSerializer.Serialize( xmlWriter, objToSave, xmlSerializerNamespaces );
                    xmlWriter.Close();
                }
            }
            catch( Exception ex )
            {
                Exception topException = ex;
                for( ;ex.InnerException != null; ex = ex.InnerException );

                throw topException;
            }
            finally
            {
                fileStream?.Close();
            }
        }

        public static string SaveToString<T>( T objToSave ) where T: class
        {
            using(MemoryStream stream = new MemoryStream( ))
            {
                SaveToStream( objToSave, stream );
                // The writer in SaveToStream does not close the stream, because CloseOutput
                // defaults to false. The memory stream is therefore still usable here and is
                // rewound so it can be read back from its start.
                stream.Position = 0;

                StreamReader reader = new StreamReader( stream );
                return reader.ReadToEnd( );
            }
        }

        /// <summary>
        /// Writes at the stream's current position and leaves the stream open. Disposing the
        /// XmlWriter flushes its buffer into the stream, and the final Flush pushes the data
        /// through the stream itself.
        /// </summary>
        public static void SaveToStream<T>(T objToSave, Stream stream ) where T: class
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
            xmlSerializerNamespaces.Add( String.Empty, String.Empty );

            Stream destStream = null;
            try
            {
                destStream = stream;

                XmlSerializer xmlSerializer = new XmlSerializer( typeof(T) );
                using( XmlWriter xmlWriter = XmlWriter.Create( destStream, settings ) )
                {
                    xmlSerializer.Serialize( xmlWriter, objToSave, xmlSerializerNamespaces );
                    xmlWriter.Flush( );
                }
            }
            catch( Exception ex )
            {
                Exception topException = ex;
                for( ;ex.InnerException != null; ex = ex.InnerException );

                throw topException;
            }
            finally
            {
                destStream?.Flush();
            }
        }
        #endregion

    }

}
