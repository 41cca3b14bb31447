-- The tables that the export reads, in the Default database.
CREATE TABLE IF NOT EXISTS TiposOTDestinos (
   tbCountry char(3) NOT NULL,
   OTDestinosID smallint NOT NULL,
   OTDestinosDesc varchar,
   OTDestinosCar smallint,
   OTDestinosEstado smallint,
   OTDestinosFechaProceso date,
   OTDestinosUsuario char(40),
   OTDestinosFecha date,
   OTDestinosHora char(8),
   PRIMARY KEY (tbCountry, OTDestinosID)
);

-- Values saved for each user under a key, such as a grid state or a column layout (XML).
CREATE TABLE IF NOT EXISTS UserCustomValues (
   UserId varchar(100) NOT NULL,
   CustomKey varchar(100) NOT NULL,
   CustomValue text NOT NULL,
   PRIMARY KEY (UserId, CustomKey)
);
