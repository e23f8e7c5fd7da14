CREATE DATABASE IF NOT EXISTS f1;
CREATE TABLE IF NOT EXISTS f1.pilotos (nombre VARCHAR(50) PRIMARY KEY, equipo VARCHAR(50));
REPLACE INTO f1.pilotos VALUES ('Alonso', 'Aston Martin'), ('Sainz', 'Williams'), ('Hamilton', 'Ferrari');
CREATE USER IF NOT EXISTS usuario_demo@localhost IDENTIFIED BY 'YOUR_PASSWORD';
GRANT SELECT ON f1.* TO usuario_demo@localhost;
