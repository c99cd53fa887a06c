/*
 * Plain data holder with three settable properties: a string identifier, a raw byte array and a
 * memo string, each backed directly by its own private field.
 */
namespace com.obvolor.BellaLio.Pic   {
    public class PicModel {
        private string  picId;
        private byte[]  picBlob;
        private string  memo;
    
    
        public string PicId {
            get { return picId; }
            set { picId = value; }
        }
    
        public byte[] PicBlob {
            get { return picBlob; }
            set { picBlob = value; }
        }
    
        public string Memo {
            get { return memo; }
            set { memo = value; }
        }
    }
}
