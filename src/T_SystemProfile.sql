create table T_SystemProfile (
  FCategory varchar(50) not null,
  FKey varchar(50) not null,
  FValue varchar(255),
  FReadonly int not null default 0,
  FDescription varchar(255),
  FLevel int,
  FExplanation varchar(255),
  FFormat varchar(255),
  FSort int default 0,
  Bz varchar(255),
  Czry varchar(50),
  Fdate varchar(30),
  Fsystem int not null default 0,
  primary key (FCategory, FKey)
);
